/*
 * A TABLE element that holds one SCRECT value of type V_C_P4 and reports S_ServiceSecret as its
 * structure type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData {

    [XmlRoot (ElementName="TABLE")]
    public sealed class T_ServiceSecret : TABLE_BASE {
        [XmlElement(ElementName="SCRECT", Type=typeof(V_C_P4))]
        public V_C_P4 screct;

        protected override Type StructType {
            get {
                return typeof(S_ServiceSecret);
            }
        }
    }
}
