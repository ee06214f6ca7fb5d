/*
 * Defines a record keyed by a GROUP_NUMBER label that carries one text field. The constructor
 * leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_PluGroupText : RECORD_BASE
    {
        internal L_C_P1 _group_number = new L_C_P1("GROUP_NUMBER");
        internal F_PluGroupText _text;

        internal R_PluGroupText()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_C_P1 group_number
        {
            get
            {
                return this._group_number;
            }
        }

        public F_PluGroupText text
        {
            get
            {
                return this._text;
            }
        }
        /// <summary>
        /// Lists the text as field 1. The name string must stay equal to the backing field's name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(1,	"Text",	"_text"),});
    }
}
