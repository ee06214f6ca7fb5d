/*
 * Defines a PLU/EAN record keyed by a 16-digit code held in an L_C_P8, with optional fields 1, 3,
 * 4 and 8. It overrides XML writing to split the code into a TYPE element and a 14-digit PLU_CODE
 * attribute, and XML reading joins them back before parsing the label and the FIELD<n> children.
 * pluean_type classifies the record by the first two digits of the code, using the two constant
 * tables at the end of the file. The file also declares the price field class and a department
 * daily field class.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Reflection;
using EcrDataCtrl.Format.TableData;

namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_PluEan_2 : RECORD_BASE
    {
        public const string RECORD_ATTR = "PLU_CODE";
        /// <summary>
        /// The field numbers and member names here drive both XML directions: writing follows
        /// GetFieldNo, and each member is found by the name given.
        /// </summary>
        internal readonly static FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[] {
        new FIELD_Info(1, "Preset", "_preset"),
        new FIELD_Info(3, "PLU Price", "_price"),
        new FIELD_Info(4, "PLU Text", "_text"),
        new FIELD_Info(8, "PLU Daily", "_plu_daily"),
        });
        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        public L_C_P8 plu_code { get { return _plu_code; } }
        public F_PluEanPreset_2 preset { get { return _preset; } }
        public F_PluEanPrice_2 price { get { return _price; } }
        public F_PluEanText_2 text { get { return _text; } }
        public F_PluEanTransDaily_2 plu_daily { get { return _plu_daily; } }

        internal L_C_P8 _plu_code = new L_C_P8("PLU_CODE");
        internal F_PluEanPreset_2 _preset = null;
        internal F_PluEanPrice_2 _price = null;
        internal F_PluEanText_2 _text = null;
        internal F_PluEanTransDaily_2 _plu_daily = null;

        internal R_PluEan_2()
        {
        }

        internal Byte pluean_type
        {
            get
            {
                Byte ret = DEF_PLUEAN_TYPE.T_UNKNOWN;
                // Takes the first two digits of the zero-padded code. For example 5000012345678905
                // gives "50", which is L_UPC_A and so T_OTHER; a prefix of "00" gives T_PLU, and
                // one like "30" matches no case and stays T_UNKNOWN.
                string sp = plu_code.Value.ToString("D16").Substring(0, 2);
                switch (Byte.Parse(sp))
                {
                    case (DEF_PLUEAN_LABEL.L_PLU):
                        ret = DEF_PLUEAN_TYPE.T_PLU;
                        break;
                    case (DEF_PLUEAN_LABEL.L_UPC_A):
                    case (DEF_PLUEAN_LABEL.L_EAN_13):
                    case (DEF_PLUEAN_LABEL.L_EAN_8):
                    case (DEF_PLUEAN_LABEL.L_UPC_E):
                    case (DEF_PLUEAN_LABEL.L_ITF_14):
                        ret = DEF_PLUEAN_TYPE.T_OTHER;
                        break;
                }
                return ret;
            }
        }

        //オーバーライド
        internal override XElement SerializeXml2()
        {
            // The 16-digit code is split: the last 14 digits go into the PLU_CODE attribute and
            // the first digit into TYPE, with the second one unless it is 0, which reading pads back.
            XElement record_node = new XElement(
                "RECORD",
                new XAttribute(RECORD_ATTR, plu_code.Value.ToString("D16").Substring(2)),
                new XElement("TYPE", plu_code.Value.ToString("D16").Substring(0, 2).TrimEnd('0').PadLeft(1, '0'))
            );
            // Fields are written in table order, and a null field produces no element at all.
            Byte[] number_of_field = FieldInfoTable.GetFieldNo();
            foreach (Byte field_no in number_of_field)
            {
                String field_name = FieldInfoTable.GetMemberName(field_no);
                // The table's member names must name non-public instance fields of this class;
                // otherwise field_p is null and GetValue throws.
                FieldInfo field_p = GetType().GetField(field_name, BindingFlags.NonPublic | BindingFlags.Instance);
                FIELD_BASE field = (FIELD_BASE)field_p.GetValue(this);
                if (field != null)
                {
                    XElement f;

                    try
                    {
                        f = field.SerializeXml();
                    }
                    catch (EcrFormatException e)
                    {
                        // The field number is stamped on the exception so the caller can tell
                        // which field failed.
                        e._FieldNo = field_no;
                        throw e;
                    }

                    record_node.Add(f);
                }
            }

            return record_node;
        }

        //オーバーライド
        internal override void DeserializeXml2(XElement record_node)
        {
            try
            {
                // Reverses the split. A TYPE of "5" pads to "50" and, joined with
                // "00012345678905", rebuilds 5000012345678905; a TYPE of "0" gives "00". A missing
                // TYPE element or PLU_CODE attribute throws NullReferenceException, which the
                // handler below does not catch.
                XAttribute[] attributes = new XAttribute[] {
                    new XAttribute(RECORD_ATTR,
                        record_node.Element("TYPE").Value.PadRight(2, '0') +
                        record_node.Attribute(RECORD_ATTR).Value.PadLeft(14, '0') ) };
                plu_code.DeserializeXml(attributes);
            }
            catch (EcrFormatException e)
            {
                // Number 0 marks the label rather than a field.
                e._FieldNo = 0;
                throw e;
            }


            foreach (XElement ele in record_node.Elements())
            {
                string ele_name = ele.Name.ToString();
                // Only children named FIELD<n> are parsed as fields, and TYPE is skipped. A name
                // such as "FIELD3" yields 3, while a non-numeric suffix makes byte.Parse throw
                // FormatException with no field number attached.
                if (ele_name.StartsWith("FIELD"))
                {
                    string field_no = ele_name.Substring("FIELD".Length);
                    byte no = byte.Parse(field_no);
                    // CreateAndSetFieldObj supplies the field object for this number, which is
                    // then filled from the element.
                    FIELD_BASE field = CreateAndSetFieldObj(no);

                    try
                    {
                        field.DeserializeXml(ele);
                    }
                    catch (EcrFormatException e)
                    {
                        e._FieldNo = no;
                        throw e;
                    }
                }
            }
        }
    }

    /// <summary>
    /// The root name FIELD3 matches field number 3 ("PLU Price") in the record's table.
    /// </summary>
    [XmlRoot(ElementName = "FIELD3")]
    public class F_PluEanPrice_2 : FIELD_BASE
    {
        protected override Type StructType
        {
            get { return typeof(S_PluEanPrice_2); }
        }

        [XmlElement(ElementName = "PRICE", Type = typeof(V_C_P4))]
        public V_C_P4 price = null;
    }

    [XmlRoot(ElementName = "FIELD8")]
    public class F_DeptTransDaily_2 : FIELD_BASE
    {
        protected override Type StructType
        {
            get { return typeof(S_DeptTransDaily_2); }
        }

        [XmlElement(ElementName = "AMOUNT", Type = typeof(V_C_PS6))]
        public V_C_PS6 amount = null;

        [XmlElement(ElementName = "QTY", Type = typeof(V_C_PS4))]
        public V_C_PS4 quantity = null;
    }

    /// <summary>
    /// The possible results of pluean_type.
    /// </summary>
    internal class DEF_PLUEAN_TYPE
    {
        public const Byte T_PLU = 0;
        public const Byte T_OTHER = 1;
        public const Byte T_UNKNOWN = 2;
    }
    /// <summary>
    /// Two-digit code prefixes checked by pluean_type: 0 is a plain PLU, the others count as
    /// T_OTHER, and any unlisted prefix is T_UNKNOWN.
    /// </summary>
    internal class DEF_PLUEAN_LABEL
    {
        public const Byte L_PLU = 0;
        public const Byte L_EAN_13 = 10;
        public const Byte L_EAN_8 = 20;
        public const Byte L_UPC_A = 50;
        public const Byte L_UPC_E = 60;
        public const Byte L_ITF_14 = 70;
    }
}
