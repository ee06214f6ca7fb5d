/*
 * A FIELD element that holds a single TEXT value sized by SIZE_16 and reports S_C_IdenticalName as
 * its structure type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData {
    [XmlRoot(ElementName=("FIELD"))]
    public class F_C_IdenticalName : FIELD_BASE {
        [XmlElement(ElementName=("TEXT"),Type=(typeof(V_C_X<SIZE_16>)))]
        public V_C_X<SIZE_16> name;
        protected override Type StructType {
            get {
                return typeof(S_C_IdenticalName);
            }
        }
    }
}
