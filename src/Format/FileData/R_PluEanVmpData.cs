/*
 * Three sealed records with the same shape: one F_C_VMPData member, _data, registered in a
 * per-class static table as field 0 named Data and read through a data property. Nothing else
 * differs, so the Vmp1, Vmp2 and Vmp3 records can be told apart only by their type.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// <summary>VMPファイル1回目のデータ (マークフィールド)</summary>
    public sealed class R_PluEanVmp1Data : RECORD_BASE
    {
        internal F_C_VMPData _data;
        /// <summary>
        /// The table is declared further down, which is fine: the static initializer runs before
        /// any instance exists to call this getter.
        /// </summary>
        internal override FIELD_InfoTable FieldInfoTable
        {
            get {
                return _field_info_table;
            }
        }

        internal R_PluEanVmp1Data()
        {
        }


        //
        //FIELDS
        //
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
             new FIELD_Info(0, "Data", "_data")
           );
        public F_C_VMPData data
        {
            get {
                return _data;
            }
        }
    }

    /// <summary>
    /// Field number 0 here, as in its two siblings, while the other records in this document number
    /// their fields from 1.
    /// </summary>
    public sealed class R_PluEanVmp2Data : RECORD_BASE
    {
        //
        //FIELDS
        //
        internal F_C_VMPData _data;
        public F_C_VMPData data
        {
            get { return this._data; }
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }

        internal R_PluEanVmp2Data()
        {
        }


        //
        //FIELD-TABLE
        //
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
             new FIELD_Info(0, "Data", "_data")
           );
    }

    /// <summary>VMPファイル3回目のデータ (マークフィールド)</summary>
    public sealed class R_PluEanVmp3Data : RECORD_BASE
    {
        //
        //FIELDS
        //
        internal F_C_VMPData _data;
        public F_C_VMPData data
        {
            get { return this._data; }
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }

        internal R_PluEanVmp3Data()
        {
        }


        //
        //FIELD-TABLE
        //
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
             new FIELD_Info(0, "Data", "_data")
           );
    }
}
