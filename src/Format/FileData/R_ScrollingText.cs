/*
 * Defines a record keyed by a NUMBER label that carries one scrolling text field. The constructor
 * leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_ScrollingText : RECORD_BASE
    {
        internal L_C_P1 _number = new L_C_P1("NUMBER");
        internal F_ScrollingText _text;

        internal R_ScrollingText()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_C_P1 number
        {
            get
            {
                return this._number;
            }
        }

        public F_ScrollingText text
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
