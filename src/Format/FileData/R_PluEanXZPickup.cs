/*
 * Record type for PLU_EAN_CODE pickup, which exposes one code list and has an empty field-number
 * table.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_PluEanXZPickup : RECORD_BASE
    {
        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        /// <summary>
        /// Read-only accessor for the list that was created when the record was constructed.
        /// </summary>
        public L_C_P8 plu_ean_code { get { return _plu_ean_code; } }

        internal R_PluEanXZPickup()
        {
        }

        internal L_C_P8 _plu_ean_code = new L_C_P8("PLU_EAN_CODE");

        /// <summary>
        /// Has no entries, so every field number is invalid for this record and any lookup by
        /// number or by name throws.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]
        {
        });
    }
}
