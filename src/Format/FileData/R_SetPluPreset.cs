/*
 * Models a set table record keyed by a SET_TABLE number. Its one field holds the tied PLU codes,
 * registered in the static field table and exposed through getters.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    ///  ファイルデータの表現を承ります
    /// </summary>
    public sealed class R_SetPluPreset : RECORD_BASE
    {
        internal L_C_P1 _table_no = new L_C_P1("SET_TABLE");
        internal F_SetPluPresetTiedPlu _tied_plu;

        /// <summary>
        /// A single entry, number 1, naming the _tied_plu member by string.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = 
            new FIELD_InfoTable(
                new FIELD_Info(1, "Tied PLU", "_tied_plu") 
                );

        internal R_SetPluPreset()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }
        public L_C_P1 table_no
        {
            get { return _table_no; }
        }

        public F_SetPluPresetTiedPlu tied_plu
        {
            get { return _tied_plu; }
        }
    }
}
