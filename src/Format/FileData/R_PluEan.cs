/*
 * Describes a record whose four typed fields are listed in one static table shared by every
 * instance; a fifth field, the PLU code, sits outside that table and is created with each
 * instance.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_PluEan : RECORD_BASE
    {
        /// <summary>
        /// Each entry pairs a number and a label with a string spelled exactly like one of the
        /// internal fields below; _plu_code has no entry.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table =
            new FIELD_InfoTable(new FIELD_Info[]{
                new FIELD_Info(1, "Preset", "_preset"),
                new FIELD_Info(3, "PLU Price", "_price"),
                new FIELD_Info(4, "PLU Text", "_text"),
                new FIELD_Info(8, "PLU Daily", "_plu_daily")
            });

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return R_PluEan._field_info_table;
            }
        }

        internal R_PluEan()
        {
        }

        /// <summary>
        /// These stay null until assigned elsewhere in the assembly; only _plu_code is created
        /// here.
        /// </summary>
        internal F_PluEanPreset _preset;
        internal F_PluEanPrice _price;
        internal F_C_IdenticalName _text;
        internal F_C_Transaction1 _plu_daily;
        internal L_C_P8 _plu_code = new L_C_P8("PLU_CODE");

        public L_C_P8 plu_code
        {
            get
            {
                return _plu_code;
            }
        }

        public F_PluEanPreset preset
        {
            get
            {
                return _preset;
            }
        }

        public F_PluEanPrice price
        {
            get
            {
                return _price;
            }
        }

        public F_C_IdenticalName text
        {
            get
            {
                return _text;
            }
        }

        public F_C_Transaction1 plu_daily
        {
            get
            {
                return _plu_daily;
            }
        }
    }
}
