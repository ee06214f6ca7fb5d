/*
 * A TABLE element that holds eight Z counters in an array indexed by the AryIdZcounter values,
 * each a V_C_P2 stored as UInt16. The two overrides copy each counter's bytes to and from the
 * matching named field of S_CurrentZCounter, using a structure instance that the base class
 * supplies.
 */
using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.TableData {
    [XmlRoot (ElementName="TABLE")]
    public sealed class T_CurrentZCounter : TABLE_BASE {

        [XmlElement(ElementName="Z_COUNTER", Type=typeof(V_C_ARRAY_E<V_C_P2,UInt16,AryIdZcounter>))]
        [ArrayValueLen(8)]
        public V_C_ARRAY_E<V_C_P2,UInt16,AryIdZcounter>[] counter;

        protected override Type StructType {
            get {
                return typeof(S_CurrentZCounter);
            }
        }

        protected override object getStructData () {
            // The base supplies the structure instance, and each of its eight counter fields then
            // receives a fresh byte array taken from the array element at the same AryIdZcounter
            // index.
            S_CurrentZCounter struct_data = (S_CurrentZCounter)base.getStructData();
            struct_data.general_z1 = counter[(int)AryIdZcounter.general_z1].getBinary();
            struct_data.clerk_z = counter[(int)AryIdZcounter.clerk_z].getBinary();
            struct_data.cashier_z = counter[(int)AryIdZcounter.cashier_z].getBinary();
            struct_data.hourly_z1 = counter[(int)AryIdZcounter.hourly_z1].getBinary();
            struct_data.plu_z = counter[(int)AryIdZcounter.plu_z].getBinary();
            struct_data.glu_z1 = counter[(int)AryIdZcounter.glu_z1].getBinary();
            struct_data.general_z2 = counter[(int)AryIdZcounter.general_z2].getBinary();
            struct_data.daily_z2 = counter[(int)AryIdZcounter.daily_z2].getBinary();
            return struct_data;
        }

        protected override void setStructData (object struct_data) {
            S_CurrentZCounter struct_z = (S_CurrentZCounter)struct_data;
            // The exact reverse of getStructData: the bytes of each structure field go into the
            // array element at the same AryIdZcounter index.
            counter[(int)AryIdZcounter.general_z1].setBinary(struct_z.general_z1);
            counter[(int)AryIdZcounter.clerk_z].setBinary(struct_z.clerk_z);
            counter[(int)AryIdZcounter.cashier_z].setBinary(struct_z.cashier_z);
            counter[(int)AryIdZcounter.hourly_z1].setBinary(struct_z.hourly_z1);
            counter[(int)AryIdZcounter.plu_z].setBinary(struct_z.plu_z);
            counter[(int)AryIdZcounter.glu_z1].setBinary(struct_z.glu_z1);
            counter[(int)AryIdZcounter.general_z2].setBinary(struct_z.general_z2);
            counter[(int)AryIdZcounter.daily_z2].setBinary(struct_z.daily_z2);
        }
    }
}
