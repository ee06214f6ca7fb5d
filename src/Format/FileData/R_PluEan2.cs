/*
 * PLU record keyed by an L_C_P8 PLU_CODE label, with five fields exposed by read-only properties:
 * a preset, a two-price field, a name text and two F_C_Transaction1 values named daily and term.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_PluEan2 : RECORD_BASE
    {
        internal L_C_P8 _plu_code = new L_C_P8("PLU_CODE");
        internal F_PluEanPreset _preset;
        internal F_PluEanPrice2 _price;
        internal F_C_IdenticalName _text;
        internal F_C_Transaction1 _plu_daily;
        internal F_C_Transaction1 _plu_term;

        /// <summary>
        /// Field numbers run 1, 3, 4, 8 and 9; the two F_C_Transaction1 members share a type and
        /// differ only by number and member name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = 
            new FIELD_InfoTable(
                new FIELD_Info(1, "Preset", "_preset"), 
                new FIELD_Info(3, "PLU Price", "_price"), 
                new FIELD_Info(4, "PLU Text", "_text"), 
                new FIELD_Info(8, "PLU Daily", "_plu_daily"),
                new FIELD_Info(9, "PLU Term", "_plu_term")
                );

        /// <summary>
        /// Internal, so records of this type are built only inside the library.
        /// </summary>
        internal R_PluEan2()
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
        public F_PluEanPrice2 price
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
