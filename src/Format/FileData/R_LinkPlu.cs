/*
 * Defines a record keyed by a LINK_TABLE label that carries one tied-PLU field, listed as field 1.
 * The constructor leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_LinkPlu : RECORD_BASE
    {
        internal L_C_P1 _table_no = new L_C_P1("LINK_TABLE");
        internal F_LinkPluTiedPlu _tied_plu;

        internal R_LinkPlu()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }

        public L_C_P1 table_no
        {
            get { return this._table_no; }
        }

        public F_LinkPluTiedPlu tied_plu
        {
            get { return this._tied_plu; }
        }

        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(1,	"Tied PLU",	"_tied_plu"),});
    }
}
