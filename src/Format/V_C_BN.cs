using System.Xml;
using System.Text;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup datavalue DATA VALUE
    /// @{

    /// <summary>
    /// Handle binary string of TABLE.
    /// ("0x" + hex dump string(size : <see cref="ByteSize"/>))
    /// </summary>
    public class V_C_BN<T> : ECR_BN<T>, IValueClass, IXmlSerializable where T : ECR_TYPE_SIZE, new()
    {
        #region IXmlSerializable メンバ

        public XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader)
        {
            // ReadString consumes the text content; the following Read moves past the end tag so
            // the serializer continues at the next element.
            ValueStr = reader.ReadString();
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(ValueStr);
        }

        #endregion

        #region IValueClass メンバ

        /// <summary>
        /// Setter / Getter the string.
        /// </summary>
        /// <exception cref="EcrFormatException">
        /// It's not convert to string.
        /// </exception>
        public string ValueStr
        {
            // Always prefixed with "0x". Two hex digits per byte, so SIZE_48 produces 96 digits
            // after the prefix.
            get { return "0x" + ParserEcrBinary.GetHexDumpString(this._Value); }
            set
            {
                // Requires the "0x" prefix and exactly _size × 2 hex digits. Otherwise the value
                // is left unchanged and an exception is thrown.
                if (!TextAnalyzer.IsHexStringWithPrefix(value, this._size * 2)) 
                { throw new EcrFormatException(EcrFormatExceptionType.type_bn, "set value is wrong format. defined_byte_size=[" + this._size.ToString() + "] string=[" + value + "]"); }
                this._Value = ParserEcrBinary.GetBytes(value.Substring("0x".Length));
            }
        }

        #endregion

        public V_C_BN()
        {
        }

    }

    /// @}
    /// @}

}
