/*
 * Converts one FIELD of 50 key entries between XML and binary, each entry taking 4 bytes: a type
 * byte followed by a 3-byte code. When the type is INHIBIT, the code is flagged not assigned, its
 * bytes are skipped on read and left zero on write. In XML the CODE element then holds the
 * NOT_ASSIGNED text instead of a number.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

using System.Xml;


namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_AutoKeyTablePreset2 : FIELD_BASE
    {
        [ArrayValueLen(50)]
        [XmlElement(ElementName = "ITEM_CODE", Type = typeof(FV_AutoKeyTablePreset2_key))]
        public FV_AutoKeyTablePreset2_key[] item_code;

        protected override Type StructType
        {
            get { return typeof(S_AutoKeyTablePreset2); }
        }
    }
    public class FV_AutoKeyTablePreset2_key : V_C_ARRAY_B<SIZE_50>
    {

        [XmlElement(ElementName = "TYPE", Type = typeof(V_C_enum<FileDataEnum.KeyItemType>))]
        public V_C_enum<FileDataEnum.KeyItemType> type;

        [XmlElement(ElementName = "CODE", Type = typeof(code_na))]
        public code_na code;

        /// <summary>
        /// Reads the whole first byte (start 0, width 8) as the type. Bytes 1 to 3 are copied into
        /// the code only for a non-INHIBIT type, so for INHIBIT the code keeps its previous value
        /// and only the flag changes.
        /// </summary>
        internal override void setBinary(byte[] data)
        {

            byte d = data[0];
            type.setBitData(d, 0, 8);

            if (type.Value == FileDataEnum.KeyItemType.INHIBIT)
            {
                code.NotAssigned = true;
                return;
            }

            byte[] d_d = new byte[3];
            Array.Copy(data, 1, d_d, 0, 3);
            code.setBinary(d_d);
            code.NotAssigned = false;
        }

        /// <summary>
        /// Whether bytes 1 to 3 are filled depends on the type alone, not on code.NotAssigned.
        /// </summary>
        internal override byte[] getBinary()
        {
            byte[] retData = new byte[4];

            byte d = 0;
            d |= type.getBitData(0, 8);
            retData[0] = d;

            if ((type.Value != FileDataEnum.KeyItemType.INHIBIT))
            {
                byte[] d_d = code.getBinary();
                Array.Copy(d_d, 0, retData, 1, 3);
            }
            return retData;
        }

        internal override int Size
        {
            get
            {
                return 4;
            }
        }

        public class code_na : V_C_P3, IXmlSerializable
        {
            internal const string xml_notassigned_str = "NOT_ASSIGNED";
            public bool NotAssigned { get; set; }

            #region IXmlSerializable メンバ

            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The class lists IXmlSerializable itself, so these new methods are the ones reached
            /// through the interface. Any text other than NOT_ASSIGNED must parse as a UInt32, or
            /// Parse throws.
            /// </summary>
            public new void ReadXml(XmlReader reader)
            {
                string xsd_str = reader.ReadString();

                if (xsd_str == xml_notassigned_str)
                {
                    NotAssigned = true;
                }
                else
                {
                    NotAssigned = false;
                    base.Value = UInt32.Parse(xsd_str);
                }
                // Moves past the end tag that ReadString stops on.
                reader.Read();
            }

            public new void WriteXml(XmlWriter writer)
            {
                if (NotAssigned)
                {
                    writer.WriteString(xml_notassigned_str);
                }
                else
                {
                    base.WriteXml(writer);
                }
            }

            #endregion
        }
    }
}
