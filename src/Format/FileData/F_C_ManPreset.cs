/*
 * Defines the XML and binary form of a preset with a pass code and a program block. The program
 * block packs its single auto_key flag into bit 0 of a two-byte buffer: getBinary sets only that
 * bit and leaves the second byte zero, and setBinary reads only the first byte. The nested
 * pgm_mode adds an "id" XML attribute around the enum value that the base class serialises. The
 * base class writes the attribute value and the base content in an order that XmlWriter requires.
 */
using System;
using System.Xml.Serialization;

using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Serialised as a FIELD element; XmlSerializer matches the child element names PASS_CODE and
    /// PROGRAM exactly.
    /// </summary>
    [XmlRoot(ElementName = "FIELD")]
    public class F_C_ManPreset : FIELD_BASE
    {
        [XmlElement(ElementName = "PASS_CODE", Type = typeof(V_C_P2))]
        public V_C_P2 secret_code; // セキュリティコード
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_C_ManPreset_pgm))]
        public FV_C_ManPreset_pgm program;// ﾌﾟﾛｸﾞﾗﾑ

        /// <summary>
        /// Names the struct type that describes the binary layout of this field.
        /// </summary>
        protected override Type StructType { get { return typeof(S_C_ManPreset); } }
    }

    /// <summary>
    /// Two-byte program block that works through EcrBinaryIO's setBinary, getBinary and Size.
    /// </summary>
    public class FV_C_ManPreset_pgm : EcrBinaryIO, IValueClass
    {
        [XmlElement(ElementName = "AUTO_KEY", Type = typeof(V_C_enum<State>))]
        public V_C_enum<State> auto_key; // ｵｰﾄ設定メニューの自動表示

        /// <summary>
        /// Needs at least one byte, because data[0] is read without a length check; any bytes after
        /// the first are ignored.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            byte b = data[0];

            // Reads bit offset 0 with width 1, the same position that getBinary writes, so the
            // flag survives a round trip.
            auto_key.setBitData(b, 0, 1);
        }

        internal override byte[] getBinary()
        {
            // The buffer starts all zero, so after the OR only auto_key's bit can be set and byte
            // 1 is always written as zero.
            byte[] data = new byte[2];
            Array.Clear(data, 0, data.Length);

            data[0] |= auto_key.getBitData(0, 1);

            return data;
        }

        /// <summary>
        /// Must match the length that getBinary returns, because ObjectUtil.setBinaryArray and
        /// getBinaryArray use Size as the step between elements in a packed array.
        /// </summary>
        internal override int Size { get { return 2; } }

        /// <summary>
        /// Enum value that carries an AryIdMode id as an XML attribute, so entries of an array can
        /// be told apart in the file.
        /// </summary>
        public class pgm_mode : V_C_enum<State>, IXmlSerializable, IArrayValueClass<AryIdMode>
        {
            public System.Xml.Schema.XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// Reads the id attribute before calling base.ReadXml, because the attributes must be
            /// read while the reader is still on the start element.
            /// </summary>
            public void ReadXml(System.Xml.XmlReader reader)
            {
                id = EnumConv.ToEnum<AryIdMode>(reader.GetAttribute("id"));

                base.ReadXml(reader);
            }

            /// <summary>
            /// Writes the id attribute before base.WriteXml writes any content, because XmlWriter
            /// accepts attributes only before element content.
            /// </summary>
            public void WriteXml(System.Xml.XmlWriter writer)
            {
                writer.WriteAttributeString("id", EnumConv.ToString<AryIdMode>(id));

                base.WriteXml(writer);
            }

            public AryIdMode id { get; set; }
        }
    }
}
