/*
 * A TABLE element that holds one CONTROL_UNIT value and reports S_ControlUnitPreset as its
 * structure type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData {
   [XmlRoot (ElementName="TABLE")]
   public sealed class T_ControlUnitPreset : TABLE_BASE {
        [XmlElement(ElementName="CONTROL_UNIT", Type=typeof(TV_ControlUnit_preset))]
        public TV_ControlUnit_preset control_unit;

        protected override Type StructType {
            get {
                return typeof(S_ControlUnitPreset);
            }
        }
   }
}
