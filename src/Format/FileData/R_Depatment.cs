/*
 * Department record with a DEPT_CODE label and five fields. Its static table links field numbers
 * to the internal members that hold them: preset, price and text, plus daily and term transaction
 * data of the same type.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat RECORD
    /// @{

    /// <summary>
    /// RECORD class of 【REGISTER.DEPARTMENT】
    /// </summary>
    public class R_Depatment : RECORD_BASE
    {
        internal F_DeptPreset _preset;
        internal F_DeptPrice _price;
        internal F_C_IdenticalName _text;
        internal F_C_Transaction1 _tran_daily;
        internal F_C_Transaction1 _tran_term;

        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        public L_C_P1 dept_code { get { return this._dept_code; } }
        public F_DeptPreset preset { get { return this._preset; } }
        public F_DeptPrice price { get { return this._price; } }
        public F_C_IdenticalName text { get { return this._text; } }
        public F_C_Transaction1 tran_daily { get { return this._tran_daily; } }
        public F_C_Transaction1 tran_term { get { return this._tran_term; } }

        internal L_C_P1 _dept_code = new L_C_P1("DEPT_CODE");

        internal R_Depatment() { }
        /// <summary>
        /// The numbers are 1, 3, 4, 8 and 9, so 2, 5, 6 and 7 have no entry in this record. Each
        /// third string equals the name of a field declared above.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
            new FIELD_Info[] { 
            new FIELD_Info(1, "Dept Preset", "_preset"),
            new FIELD_Info(3, "Dept Price", "_price"),
            new FIELD_Info(4, "Dept Text", "_text"),
            new FIELD_Info(8, "Dept Daily", "_tran_daily"),
            new FIELD_Info(9, "Dept Term", "_tran_term")
            }
        );
    }

    /// @}
    /// @}

}
