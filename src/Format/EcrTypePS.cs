/*
 * Defines signed numeric fields of fixed byte width (3, 4, 6 and 7 bytes), each carrying a value
 * plus an overflow flag, converted to and from wire bytes through ParserEcrBCD. Each ECR_PSn class
 * bounds its Value, checks the byte count before decoding, and reports a Size equal to that count.
 * Each V_C_PSn subclass adds XML serialization: it writes the flag as an overflow attribute and
 * the value as element text, and reads them back in the same shape.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format
{ public abstract class ECR_PS<T> : EcrTypeBase<T> 
    {
        /// <summary>
        /// Flag carried next to the numeric value; it is decoded from, and encoded into, the same
        /// bytes as the value.
        /// </summary>
        public PS_OF OverFlow{get;set;}
    }


    public class ECR_PS3 : ECR_PS<int> 
    {
        /// <summary>最大値</summary>
        public static int MaxValue { get { return 99999; } }
        /// <summary>最小値</summary>
        public static int MinValue { get { return -99999; } }


        /// <summary>
        /// The range check runs on every assignment, including binary decoding and XML reading, so
        /// out-of-range input throws OverflowException. For example, 100000 is rejected and 99999
        /// is accepted.
        /// </summary>
        public override int Value { get { return _Value; }
            set {
                if (value < MinValue || MaxValue < value)
                {
                    throw new OverflowException();
                }
                _Value = value;
            }
        }

        /// <summary>
        /// The length is checked first, so a wrong-sized buffer raises EcrFormatException before
        /// any decoding. The value is assigned before the flag, so if the decoded number fails the
        /// range check, OverFlow keeps its old value.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            if (data.Length != 3)
            {
                throw new EcrFormatException(EcrFormatExceptionType.type_ps,
                    string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 3, data.Length));
            }

            Value = ParserEcrBCD.ToInt32(data);
            OverFlow = ParserEcrBCD.IsOverFlow(data);
        }



        internal override byte[] getBinary()
        {
            // The value is widened to long because ToBytesPS takes a long; the width passed here
            // must equal Size.
            return ParserEcrBCD.ToBytesPS(3, (long)_Value,OverFlow);
        }

        /// <summary>
        /// Must match the length that setBinary accepts.
        /// </summary>
        internal override int Size { get { return 3; } }


    }
    public class V_C_PS3 : ECR_PS3, IValueClass, IXmlSerializable
    {
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            // IXmlSerializable allows returning null from GetSchema.
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        { 
            // The attribute is read while the reader still sits on the start element, before
            // ReadString moves into the content. A missing attribute makes Enum.Parse throw.
            OverFlow = (PS_OF)Enum.Parse(typeof(PS_OF), reader.GetAttribute("overflow"));

            // int.Parse rejects non-numeric text, and the Value setter then applies the range
            // check.
            Value = int.Parse(reader.ReadString());

            // Steps past the end tag so the caller's reader resumes at the next node.
            reader.Read();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            // Attributes must be written before the element's text, so this order is required. For
            // example, Value -120 becomes element text "-120" with the flag name in overflow.
            writer.WriteAttributeString("overflow", OverFlow.ToString());

            writer.WriteString(Value.ToString());
        }
    }
    /// <summary>
    /// Same pattern as ECR_PS3, with a 4-byte field and a range of plus or minus 9999999.
    /// </summary>
    public class ECR_PS4 : ECR_PS<int> 
    {
        /// <summary>最大値</summary>
        public static int MaxValue { get { return 9999999; } }
        /// <summary>最小値</summary>
        public static int MinValue { get { return -9999999; } }


        public override int Value
        {
            get { return _Value; }
            set
            {
                if (value < MinValue || MaxValue < value)
                {
                    throw new OverflowException();
                }
                _Value = value;
            }
        }

        internal override void setBinary(byte[] data)
        {
            if (data.Length != 4)
            {
                throw new EcrFormatException(EcrFormatExceptionType.type_ps,
                    string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 4, data.Length));
            }

            Value = ParserEcrBCD.ToInt32(data);
            OverFlow = ParserEcrBCD.IsOverFlow(data);
        }

        internal override byte[] getBinary()
        {
            return ParserEcrBCD.ToBytesPS(4, (long)_Value,OverFlow);
        }

        internal override int Size { get { return 4; } }
    }
    public class V_C_PS4 : ECR_PS4, IValueClass, IXmlSerializable
    {
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            OverFlow = (PS_OF)Enum.Parse(typeof(PS_OF), reader.GetAttribute("overflow"));

            Value = int.Parse(reader.ReadString());

            reader.Read();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteAttributeString("overflow", OverFlow.ToString());

            writer.WriteString(Value.ToString());
        }
    }
    /// <summary>
    /// Storage switches to long because plus or minus 99999999999 exceeds the int range. Decoding
    /// uses ToInt64, and getBinary needs no widening.
    /// </summary>
    public class ECR_PS6 : ECR_PS<long> 
    {
        /// <summary>最大値</summary>
        public static long MaxValue { get { return 99999999999L; } }
        /// <summary>最小値</summary>
        public static long MinValue { get { return -99999999999L; } }


        public override long Value
        {
            get { return _Value; }
            set
            {
                if (value < MinValue || MaxValue < value)
                {
                    throw new OverflowException();
                }
                _Value = value;
            }
        }

        internal override void setBinary(byte[] data)
        {
            if (data.Length != 6)
            {
                throw new EcrFormatException(EcrFormatExceptionType.type_ps,
                    string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 6, data.Length));
            }

            Value = ParserEcrBCD.ToInt64(data);
            OverFlow = ParserEcrBCD.IsOverFlow(data);
        }

        internal override byte[] getBinary()
        {
            return ParserEcrBCD.ToBytesPS(6, _Value,OverFlow);
        }

        internal override int Size { get { return 6; } }
    }
    public class V_C_PS6 : ECR_PS6, IValueClass, IXmlSerializable
    {
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            OverFlow = (PS_OF)Enum.Parse(typeof(PS_OF), reader.GetAttribute("overflow"));

            // long.Parse, so values beyond the int range read back intact.
            Value = long.Parse(reader.ReadString());

            reader.Read();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteAttributeString("overflow", OverFlow.ToString());

            writer.WriteString(Value.ToString());
        }
    }
    /// <summary>
    /// 7-byte variant with a range of plus or minus 9999999999999; otherwise it matches ECR_PS6.
    /// </summary>
    public class ECR_PS7 : ECR_PS<long> 
    {
        /// <summary>最大値</summary>
        public static long MaxValue { get { return 9999999999999L; } }
        /// <summary>最小値</summary>
        public static long MinValue { get { return -9999999999999L; } }


        public override long Value
        {
            get { return _Value; }
            set
            {
                if (value < MinValue || MaxValue < value)
                {
                    throw new OverflowException();
                }
                _Value = value;
            }
        }

        internal override void setBinary(byte[] data)
        {
            if (data.Length != 7)
            {
                throw new EcrFormatException(EcrFormatExceptionType.type_ps,
                    string.Format("Binary Size is wrong. define=[{0}] size=[{1}]", 7, data.Length));
            }

            Value = ParserEcrBCD.ToInt64(data);
            OverFlow = ParserEcrBCD.IsOverFlow(data);
        }

        internal override byte[] getBinary()
        {
            return ParserEcrBCD.ToBytesPS(7, _Value,OverFlow);
        }

        internal override int Size { get { return 7; } }
    }
    public class V_C_PS7 : ECR_PS7, IValueClass, IXmlSerializable
    {
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            OverFlow = (PS_OF)Enum.Parse(typeof(PS_OF), reader.GetAttribute("overflow"));

            Value = long.Parse(reader.ReadString());

            reader.Read();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteAttributeString("overflow", OverFlow.ToString());

            writer.WriteString(Value.ToString());
        }
    }
}
