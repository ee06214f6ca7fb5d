/*
 * Defines a record keyed by a PROMOTION_TABLE label with three fields: program, level and text.
 * Each field appears in the static info table under its field number. The constructor leaves all
 * three null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_PromotionTable : RECORD_BASE
    {
        internal L_C_P2 _table_no = new L_C_P2("PROMOTION_TABLE");
        internal F_PromotionTableProgram _program;
        internal F_PromotionTableLevel _level;
        internal F_PromotionTableText _text;

        internal R_PromotionTable()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_C_P2 table_no
        {
            get
            {
                return this._table_no;
            }
        }

        public F_PromotionTableProgram program
        {
            get
            {
                return this._program;
            }
        }

        public F_PromotionTableLevel level
        {
            get
            {
                return this._level;
            }
        }

        public F_PromotionTableText text
        {
            get
            {
                return this._text;
            }
        }
        /// <summary>
        /// Field numbers are 1, 2 and 4, with no entry for 3. Each name string must stay equal to
        /// its backing field's name, and each number ties that member to its numbered field.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(1,	"Program",	"_program"),
				new FIELD_Info(2,	"Level",	"_level"),
				new FIELD_Info(4,	"Text",		"_text"),});
    }
}
