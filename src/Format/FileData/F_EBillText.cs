/*
 * Declares a FIELD element that holds one TEXT value of type V_C_X<SIZE_30>; StructType names
 * S_EBillText as its binary layout.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_EBillText : FIELD_BASE
    {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_30>))]
        public V_C_X<SIZE_30> text = null;

        protected override Type StructType
        {
            get { return typeof(S_EBillText); }
        }
    }
}
