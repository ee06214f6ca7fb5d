/*
 * A FIELD3 element that carries one PRICE value of type V_C_P4 and reports S_DeptPrice_2 as its
 * structure type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData {

    [XmlRoot(ElementName=("FIELD3"))]
    public class F_DeptPrice_2 : FIELD_BASE {
        [XmlElement(ElementName="PRICE",Type=(typeof(V_C_P4)))]
        public V_C_P4 price;
        protected override Type StructType {
            get {
                return typeof(S_DeptPrice_2);
            }
        }
    }
}
