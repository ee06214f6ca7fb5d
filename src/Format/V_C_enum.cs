/*
 * Wraps an enum value so it can be written as element text in XML or packed into a bit range of a
 * byte. A new instance holds the first entry of Enum.GetValues, which sorts entries by underlying
 * value. The Value setter throws ArgumentException for a value that the enum does not define.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format
{
    public class V_C_enum<T> : IValueClass, IXmlSerializable
    {
        protected T _Value;

        public T Value
        {
            get { return this._Value; }
            set
            {
                if (false == Enum.IsDefined(typeof(T), value)) { throw new System.ArgumentException(); }
                this._Value = value;
            }
        }

        public V_C_enum()
        {
            this._Value = (T)Enum.GetValues(typeof(T)).GetValue(0);
        }

        public XmlSchema GetSchema() { return (null); }

        public void ReadXml(XmlReader reader)
        {
            this._Value = EnumConv.ToEnum<T>(reader.ReadString());
            // ReadString leaves the reader on the end tag, and this Read moves past it so that
            // reading continues with the next node.
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(EnumConv.ToString<T>(this._Value));
        }

        internal void setBitData(byte bin, int bit_shift, int bit_len)
        {
            this._Value = EnumConv.ToEnum<T>(bin, bit_shift, bit_len);
        }

        internal byte getBitData(int bit_shift, int bit_len)
        {
            // Casting through object lets the unconstrained T be treated as IConvertible, which
            // every enum implements.
            return EnumConv.ToBin((IConvertible)(object)this._Value, bit_shift, bit_len);
        }

    }
}
