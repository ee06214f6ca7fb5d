/*
 * Holds one clerk record made of a clerk code label plus preset and clerk-text fields, all exposed
 * read-only. The shared field info table pairs field numbers 1 and 4 with display names and the
 * member names that hold them. The two field members start null, and the constructor is internal.
 */
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_ClerkPreset_2 : RECORD_BASE
    {
        #region RECORD_BASEの実装

        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        #endregion

        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
            new FIELD_Info(1, "Preset", "_preset"),
            new FIELD_Info(4, "Clerk Text", "_clerk_text")
        );

        internal L_C_P1 _clerk_code = new L_C_P1("CLERK_CODE");
        internal F_ClerkPreset_2 _preset;
        internal F_ClerkText_2 _clerk_text;

        internal R_ClerkPreset_2()
        {
        }

        public L_C_P1 clerk_code
        {
            get { return _clerk_code; }
        }

        public F_ClerkPreset_2 preset
        {
            get { return _preset; }
        }

        public F_ClerkText_2 clerk_text
        {
            get { return _clerk_text; }
        }
    }
}
