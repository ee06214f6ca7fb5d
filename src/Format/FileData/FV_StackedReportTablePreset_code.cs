/*
 * Reads and writes one 8-byte preset code entry as XML. The id attribute goes through EnumConv.
 * The element text is either a decimal number kept in the inherited _inner value, or the literal
 * NOT_ASSIGNED, which sets NotAssigned instead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    public class FV_StackedReportTablePreset_code : V_C_ARRAY_E<V_C_P8, UInt64, AryIdEdge>, IXmlSerializable
    { 
        public bool NotAssigned { get; set; }
        internal const string xml_notassigned_str = "NOT_ASSIGNED";
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {	        
            id = EnumConv.ToEnum<AryIdEdge>(reader.GetAttribute("id"));
            string str = reader.ReadString();
            if (str == xml_notassigned_str)
            {
                NotAssigned = true;
            }
            else
            {
                NotAssigned = false;
                // Any other text must be a decimal UInt64; "abc" or "18446744073709551616" makes
                // Parse throw.
                base._inner.Value = UInt64.Parse(str);
            }
            // ReadString stops on the end tag; this Read steps past it so the caller continues at
            // the next node.
            reader.Read();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("id", EnumConv.ToString<AryIdEdge>(id));
            if (NotAssigned)
            {
                writer.WriteString(xml_notassigned_str);
            }
            else
            {
                base._inner.WriteXml(writer);
            }
        }
    }
}
