/*
 * Models a record keyed by an 11-byte add-on code that holds daily and term transaction fields.
 * Both are registered in the static field table, and read-only getters expose each member.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    ///  ファイルデータの表現を承ります
    /// </summary>
    public sealed class R_PluEanSalesAddonCode : RECORD_BASE
    {
        internal L_C_BN11 _pluean_salea_ddcode = new L_C_BN11("PLUEAN_CODE_ADDON_CODE");
        internal F_C_Transaction2 _daily;
        internal F_C_Transaction2 _term;

        /// <summary>
        /// Uses numbers 8 and 9 for daily and term, the same numbers R_PluEan1 gives its daily and
        /// term fields. The member names are strings that must follow any rename.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = 
            new FIELD_InfoTable(
                new FIELD_Info(8, "Daily", "_daily"), 
                new FIELD_Info(9, "Term", "_term")
                );

        internal R_PluEanSalesAddonCode()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }
        public L_C_BN11 pluean_salea_ddcode
        {
            get { return _pluean_salea_ddcode; }
        }
        public F_C_Transaction2 daily
        {
            get { return _daily; }
        }

        public F_C_Transaction2 term
        {
            get { return _term; }
        }
    }
}
