/*
 * An exception raised for data format errors. It carries an error category, a details text and an
 * optional inner exception. Code in the same assembly can set optional table, file, block, record
 * and field positions through the internal fields. Message builds the whole report each time it is
 * read, and ToString returns that same text.
 */
using System;

namespace EcrDataCtrl.Format
{
    public class EcrFormatException : Exception
    {
        /// <summary>
        /// All five position fields start at -1, which means unset, and Message prints only the
        /// fields that have been set to 0 or more.
        /// </summary>
        internal int _TableNo = -1;
        internal int _FileNo = -1;
        internal int _BlockNo = -1;
        internal int _RecordIndex = -1;
        internal int _FieldNo = -1;

        private EcrFormatExceptionType _type;

        private string _details;

        /// <summary>
        /// Neither constructor passes details or inner to Exception, so this text reaches callers
        /// only through the Message override.
        /// </summary>
        internal EcrFormatException(EcrFormatExceptionType type, string details)
        {
            _type = type;
            _details = details;
        }

        private Exception _inner;

        internal EcrFormatException(EcrFormatExceptionType type, string details, Exception inner)
        {
            _type = type;
            _details = details;
            // The inner exception is kept here rather than passed to the base class, so it appears
            // only as text at the end of Message.
            _inner = inner;
        }

        public int TableNo
        {
            get { return _TableNo; }
        }

        public int FileNo
        {
            get { return _FileNo; }
        }

        public int BlockNo
        {
            get { return _BlockNo; }
        }

        public int RecordIndex
        {
            get { return _RecordIndex; }
        }

        public int FieldNo
        {
            get { return _FieldNo; }
        }

        public override string Message
        {
            get
            {
                string message;

                // The report order is the fixed header, then the details, a blank line, the
                // position lines that are set, and finally the inner exception.
                message = getFixedMessage(_type);
                message += _details;

                message += "\n\n";

                if (_TableNo > -1)
                {
                    // Table and file numbers are printed as two-digit hex, so a table number of 10
                    // prints as "0x0A". Block, record and field are printed in decimal.
                    message += string.Format("[TABLE  NO   ]:0x{0:X2}\n", _TableNo);
                }

                if (_FileNo > -1)
                {
                    message += string.Format("[FILE   NO   ]:0x{0:X2}\n", _FileNo);
                }

                if (_BlockNo > -1)
                {
                    message += string.Format("[BLOCK  NO   ]:{0}\n", _BlockNo);
                }

                if (_RecordIndex > -1)
                {
                    message += string.Format("[RECORD INDEX]:{0}\n", _RecordIndex);
                }

                if (_FieldNo > -1)
                {
                    message += string.Format("[FIELD  NO   ]:{0}\n", _FieldNo);
                }

                if (_inner != null)
                {
                    // ToString of the inner exception includes its own message and stack trace.
                    message += "\n" + "InnerException:[" + _inner.ToString() + "]";
                }

                return message;
            }
        }

        private string getFixedMessage(EcrFormatExceptionType type)
        {
            string message = "[DATA FORMAT ERROR]\n\n";

            // An enum value not listed here adds no category line; the header and the closing
            // blank lines still appear.
            switch (type)
            {
                case EcrFormatExceptionType.unknown:
                    message += "* details unknown";
                    break;
                case EcrFormatExceptionType.type_p:
                    message += "* relate to \"Data Type P\"";
                    break;
                case EcrFormatExceptionType.type_ps:
                    message += "* relate to \"Data Type PS\"";
                    break;
                case EcrFormatExceptionType.type_bn:
                    message += "* relate to \"Data Type BN\"";
                    break;
                case EcrFormatExceptionType.type_x:
                    message += "* relate to \"Data Type X\"";
                    break;
                case EcrFormatExceptionType.xml:
                    message += "* relate to \"XML data or XML format\"";
                    break;
                case EcrFormatExceptionType.binary:
                    message += "* relate to \"BINARY data or BINARY format\"";
                    break;
                case EcrFormatExceptionType.bit_pattern:
                    message += "* relate to \"BIT PATTERN in BINARY data\"";
                    break;
                case EcrFormatExceptionType.enum_undefined:
                    message += "* relate to \"enum\". The source code is wrong in many cases.";
                    break;
                case EcrFormatExceptionType.date_format:
                    message += "* relate to \"Date or Time Format\"";
                    break;
                case EcrFormatExceptionType.data_validate:
                    message += "* input data is wrong";
                    break;
                case EcrFormatExceptionType.data_adjustment:
                    message += "* input data format is wrong";
                    break;
            }

            message += "\n\n";

            return message;
        }

        public override string ToString()
        {
            // ToString returns Message only, so this exception's own stack trace is not part of
            // the text.
            return Message;
        }
    }
}
