/*
 * Describes a PLU/EAN program pickup record that carries only a PLU_EAN_CODE label. Its field info
 * table is empty, so the record declares no numbered fields.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_PluEanPgmPickup : RECORD_BASE
    {
        internal R_PluEanPgmPickup()
        {
        }

        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
        });

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }


        // this memeber
        public L_C_P8 plu_ean_code { get { return this._plu_ean_code; } }

        // object
        internal L_C_P8 _plu_ean_code = new L_C_P8("PLU_EAN_CODE");


    }
}
