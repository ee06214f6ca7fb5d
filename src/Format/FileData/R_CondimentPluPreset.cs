/*
 * Record keyed by a CONDIMENT_TABLE label that exposes its tied_plu and text fields through
 * read-only properties over internal members. Its static table registers them as field 1 and field
 * 4, naming each backing member by a string.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// <summary>コンディメントPLU関連プリセットレコード</summary>
    public sealed class R_CondimentPluPreset : RECORD_BASE
    {
        //
        //RECORDS - LABELS
        //
        internal L_C_P1 _table_no = new L_C_P1("CONDIMENT_TABLE");
        /// <summary>コンディメントテーブル番号　</summary>
        public L_C_P1 table_no
        {
            get { return this._table_no; }
        }


        //
        //FIELDS
        //
        internal F_CondimentPluPresetTiedPlu _tied_plu;
        /// <summary>連動PLU　</summary>
        public F_CondimentPluPresetTiedPlu tied_plu
        {
            get { return this._tied_plu; }
        }
        /// <summary>
        /// Like _tied_plu, this member gets no initializer here, while _table_no is created
        /// together with the record.
        /// </summary>
        internal F_CondimentPluText _text;
        
        public F_CondimentPluText text
        {
            get { return this._text; }
        }


        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }

        /// <summary>
        /// The internal constructor keeps creation of this record inside the library.
        /// </summary>
        internal R_CondimentPluPreset()
        {
        }


        //
        //FIELD-TABLE
        //
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
             new FIELD_Info(1, "Tied PLU", "_tied_plu"),
             new FIELD_Info(4, "Text", "_text")
           );
    }
}
