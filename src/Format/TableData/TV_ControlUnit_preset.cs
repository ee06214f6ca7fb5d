/*
 * Packs two enum settings, a selection and a baud rate, into a single byte and unpacks them the
 * same way, so Size is fixed at 1.
 */
using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.TableData {
    public class TV_ControlUnit_preset : EcrBinaryIO, IValueClass {
        [XmlElement(ElementName="SELECTION", Type=typeof(V_C_enum<ControlUnitSelection>))]
        public V_C_enum<ControlUnitSelection> selection;
        [XmlElement(ElementName="BAUD_RATE", Type=typeof(V_C_enum<ControlUnitBautRate>))]
        public V_C_enum<ControlUnitBautRate> baud_rate;

        internal override void setBinary (byte[] data) {
            // Only the first byte is read: longer input is ignored, and an empty array throws.
            byte buffer = data[0];
            selection.setBitData ( buffer, 4, 4 );
            baud_rate.setBitData ( buffer, 0, 4 );
        }
 
        internal override byte[] getBinary () {
            byte buffer = 0;
            // The bit arguments split the byte between the two values (4,4 for the selection, 0,4
            // for the baud rate), and OR merges them into one byte.
            buffer |= selection.getBitData(4,4);
            buffer |= baud_rate.getBitData ( 0, 4 );
            return new byte[1]{buffer};
        }

        internal override int Size {
            get { return 1; }
        }
    }
}
