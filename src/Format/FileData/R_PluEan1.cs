/*
 * Models one PLU record keyed by an 8-byte PLU_CODE. It carries preset, price, text and two
 * transaction fields. The static table pairs each field with a number, a display label and its
 * member name as a string.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    ///  ファイルデータの表現を承ります
    /// </summary>
    public sealed class R_PluEan1 : RECORD_BASE
    {
        internal L_C_P8 _plu_code = new L_C_P8("PLU_CODE");
        internal F_PluEanPreset _preset;
        internal F_PluEanPrice1 _price;
        internal F_C_IdenticalName _text;
        /// <summary>
        /// Daily and term totals share one type and are told apart in the table by numbers 8 and 9.
        /// </summary>
        internal F_C_Transaction1 _plu_daily;
        internal F_C_Transaction1 _plu_term;

        /// <summary>
        /// Field numbers are 1, 3, 4, 8 and 9, with gaps at 2, 5, 6 and 7. Member names are
        /// strings, so renaming a field requires editing its entry here. Fields without an
        /// initializer stay null until set from outside this class.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = 
            new FIELD_InfoTable(
                new FIELD_Info(1, "Preset", "_preset"), 
                new FIELD_Info(3, "PLU Price", "_price"), 
                new FIELD_Info(4, "PLU Text", "_text"), 
                new FIELD_Info(8, "PLU Daily", "_plu_daily"),
                new FIELD_Info(9, "PLU Term", "_plu_term")
                );

        internal R_PluEan1()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }

        public L_C_P8 plu_code
        {
            get { return _plu_code; }
        }
        public F_PluEanPreset preset
        {
            get { return _preset; }
        }
        public F_PluEanPrice1 price
        {
            get { return _price; }
        }
        public F_C_IdenticalName text
        {
            get { return _text; }
        }
        public F_C_Transaction1 plu_daily
        {
            get { return _plu_daily; }
        }
        public F_C_Transaction1 plu_term
        {
            get { return _plu_term; }
        }
    }
}
