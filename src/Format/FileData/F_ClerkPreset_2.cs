/*
 * Field whose secret_code member is written as PASS_CODE, beside an FV_ClerkPreset_pgm program
 * value; its XML root is FIELD1 rather than FIELD, and its StructType is S_ClerkPreset_2.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData {
    [XmlRoot(ElementName = "FIELD1")]
    public class F_ClerkPreset_2 : FIELD_BASE {
        [XmlElement(ElementName = "PASS_CODE", Type = typeof(V_C_P2))]
        public V_C_P2 secret_code;
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_ClerkPreset_pgm))]
        public FV_ClerkPreset_pgm program;
        protected override Type StructType {
            get {
                return (typeof(S_ClerkPreset_2));
            }
        }
    }
}
