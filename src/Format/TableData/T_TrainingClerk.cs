/*
 * Training clerk table that serializes to a TABLE element of TRAINING_CLERK items, each a byte
 * value with an array id, and maps to the S_TrainingClerk structure.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData {
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_TrainingClerk : TABLE_BASE {
        [XmlElement(ElementName = "TRAINING_CLERK", Type = typeof(V_C_ARRAY_B<V_C_P1, byte, SIZE_1>))]
        [ArrayValueLen(1)]
        public V_C_ARRAY_B<V_C_P1, byte, SIZE_1>[] clerk;
        protected override Type StructType {
            get {
                return typeof(S_TrainingClerk);
            }
        }
    }
}
