/*
 * Defines a record keyed by a FUNCTION_LABEL label with two transaction fields, daily and term.
 * Each field appears in the static info table under field numbers 8 and 9. The constructor leaves
 * both fields null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_CashierTransaction : RECORD_BASE
    {
        internal L_C_BN2 _function_label = new L_C_BN2("FUNCTION_LABEL");
        internal F_C_Transaction2 _daily;
        internal F_C_Transaction2 _term;

        internal R_CashierTransaction()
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

        public F_C_Transaction2 daily
        {
            get
            {
                return this._daily;
            }
        }

        public F_C_Transaction2 term
        {
            get
            {
                return this._term;
            }
        }
        /// <summary>
        /// Field numbers start at 8 here, not 1. The third value repeats each backing field's name
        /// as text, so renaming a field means updating its string too.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(8,	"Cashier Transaction Daily",	"_daily"),
				new FIELD_Info(9,	"Cashier Transaction Term",		"_term"),});
    }
}
