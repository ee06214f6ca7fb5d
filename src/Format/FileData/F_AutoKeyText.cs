/*
 * Record field holding one V_C_X<SIZE_12> text value, written as TEXT under a FIELD root, and
 * reporting S_AutoKeyText as its StructType.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData {
    [XmlRoot(ElementName = "FIELD")]
    public class F_AutoKeyText : FIELD_BASE {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_12>))]
        public V_C_X<SIZE_12> text;
        protected override Type StructType {
            get {
                return typeof(S_AutoKeyText);
            }
        }
    }
}
