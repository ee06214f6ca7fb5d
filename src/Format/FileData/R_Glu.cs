/*
 * A GLU record that has a single item-buffer data field and a GLU_CODE key value.
 */
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData {
    public sealed class R_Glu : RECORD_BASE {

        internal F_C_ItemBuffer _data;

        internal L_C_P4 _glu_code = new L_C_P4("GLU_CODE"); 

        internal override FIELD_InfoTable FieldInfoTable {
            get {
                return _field_info_table;
            }
        }
        /// <summary>
        /// The only entry, number 1, names the internal field _data. All instances share the table
        /// through FieldInfoTable.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
            new FIELD_Info(1, "Data", "_data")
            );

        internal R_Glu () : base () { }

        public L_C_P4 glu_code {
            get {
                return _glu_code;
            }
        }

        public F_C_ItemBuffer data {
            get {
                return _data;
            }
        }

    }
}
