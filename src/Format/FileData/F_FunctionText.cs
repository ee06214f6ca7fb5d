/*
 * A FIELD element that holds a single TEXT value sized by SIZE_12 and reports S_FunctionText as
 * its structure type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData {
    [XmlRoot(ElementName=("FIELD"))]
    public class F_FunctionText : FIELD_BASE {
        [XmlElement(ElementName = ("TEXT"), Type = (typeof(V_C_X<SIZE_12>)))]
        public V_C_X<SIZE_12> text;
        protected override Type StructType {
            get {
                return typeof(S_FunctionText);
            }
        }
    }
}
