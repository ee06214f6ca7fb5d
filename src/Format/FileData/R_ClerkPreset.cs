/*
 * A clerk record made of a preset field, a clerk text field and a CLERK_CODE key value. A static
 * info table describes each field by a number, a display name and the name of its internal field.
 */
namespace EcrDataCtrl.Format.FileData {
    public sealed class  R_ClerkPreset : RECORD_BASE {

        internal F_ClerkPreset _preset;
        internal F_C_IdenticalName _clerk_text;

        internal L_C_P1 _clerk_code = new L_C_P1("CLERK_CODE"); 

        internal override FIELD_InfoTable FieldInfoTable {
            get {
                return _field_info_table;
            }
        }

        /// <summary>
        /// All instances share this table; its third arguments spell the internal field names
        /// _preset and _clerk_text.
        /// </summary>
        internal static readonly  FIELD_InfoTable _field_info_table = new  FIELD_InfoTable(
            new FIELD_Info(1,"Preset","_preset"),
            new FIELD_Info(4,"Clerk Text","_clerk_text")
            );
        internal R_ClerkPreset () : base(){}
        public L_C_P1 clerk_code {
            get {
                return _clerk_code;
            }
        }

        public F_ClerkPreset preset {
            get {
                return _preset;
            }
        }

        public F_C_IdenticalName clerk_text {
            get {
                return _clerk_text;
            }
        }
    }
}
