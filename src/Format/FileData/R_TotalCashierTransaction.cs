/*
 * Defines a record keyed by a FUNCTION_LABEL label that carries one daily total transaction field.
 * The constructor leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_TotalCashierTransaction : RECORD_BASE
    {
        internal L_C_BN2 _function_label = new L_C_BN2("FUNCTION_LABEL");
        internal F_C_Transaction2 _total_daily;

        internal R_TotalCashierTransaction()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_C_BN2 function_label
        {
            get
            {
                return this._function_label;
            }
        }

        public F_C_Transaction2 total_daily
        {
            get
            {
                return this._total_daily;
            }
        }
        /// <summary>
        /// Field numbering starts at 8 here. The name string must stay equal to the backing field's
        /// name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(8,	"TotalCashier Transaction Daily",	"_total_daily"),});
    }
}
