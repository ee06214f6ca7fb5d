/*
 * Defines a record keyed by a FUNCTION_LABEL label that carries one daily reset transaction field.
 * The constructor leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_ResetClerkTransaction : RECORD_BASE
    {
        internal L_C_BN2 _function_label = new L_C_BN2("FUNCTION_LABEL");
        internal F_C_Transaction2 _reset_daily;

        internal R_ResetClerkTransaction()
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

        public F_C_Transaction2 reset_daily
        {
            get
            {
                return this._reset_daily;
            }
        }
        /// <summary>
        /// Field numbering starts at 8 here. The name string must stay equal to the backing field's
        /// name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(8,	"Reset Clerk Transaction Daily",	"_reset_daily"),});
    }
}
