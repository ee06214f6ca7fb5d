/*
 * Maps a clerk preset FIELD element, holding a PASS_CODE value and a PROGRAM value, to the
 * S_ClerkPreset struct type. PROGRAM is a two-byte value whose first byte carries the AUTO_KEY
 * enum at bit shift 0 with length 1. The nested pgm_mode class is an enum element that also writes
 * and reads an id attribute alongside its text.
 */
using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_ClerkPreset : FIELD_BASE
    {
        [XmlElement(ElementName = "PASS_CODE", Type = typeof(V_C_P2))]
        public V_C_P2 secret_code;
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_ClerkPreset_pgm))]
        public FV_ClerkPreset_pgm program;

        protected override Type StructType
        {
            get { return typeof(S_ClerkPreset); }
        }
    }

    public class FV_ClerkPreset_pgm : EcrBinaryIO, IValueClass
    {
        [XmlElement(ElementName = "AUTO_KEY", Type = typeof(V_C_enum<State>))]
        public V_C_enum<State> auto_key;

        public class pgm_mode : V_C_enum<State>, IXmlSerializable, IArrayValueClass<AryIdMode>
        {
            public XmlSchema GetSchema() { return (null); }
            public void ReadXml(XmlReader reader)
            {
                // The id attribute is read first, because base.ReadXml consumes the element text
                // and moves the reader past the end tag.
                this.id = EnumConv.ToEnum<AryIdMode>(reader.GetAttribute("id"));
                base.ReadXml(reader);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteAttributeString("id", EnumConv.ToString<AryIdMode>(this.id));
                base.WriteXml(writer);
            }

            public AryIdMode id { get; set; }
        }

        internal override void setBinary(byte[] data)
        {
            // Only data[0] is read, although Size reports two bytes; an empty array would throw
            // here.
            byte bin = data[0];

            this.auto_key.setBitData(bin, 0, 1);
        }

        internal override byte[] getBinary()
        {
            byte[] dat = new byte[2]{0,0};
            System.Array.Clear(dat, 0, dat.Length);

            // auto_key is OR-ed into the first byte at shift 0 with length 1, and the second byte
            // stays 0.
            dat[0] |= this.auto_key.getBitData(0, 1);

            return dat;
        }

        internal override int Size
        {
            get { return 2; }
        }
    }
}
