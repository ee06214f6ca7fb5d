/*
 * A department record: an L_C_P1 key labeled DEPT_CODE plus five field objects. A static table
 * gives each field object a field number and a display name.
 */
namespace EcrDataCtrl.Format.FileData
{
    public class R_Depatment_2 : RECORD_BASE
    {
        /// <summary>
        /// Only the key is created here; the five field references stay null until other code
        /// assigns them.
        /// </summary>
        internal L_C_P1 _dept_code = new L_C_P1("DEPT_CODE");
        internal F_DeptPreset_2 _preset;
        internal F_DeptPrice_2 _price;
        internal F_DeptText_2 _text;
        internal F_DeptTransDaily_2 _tran_daily;
        internal F_DeptTransTerm_2 _tran_term;

        internal R_Depatment_2()
        {
        }

        #region RECORD_BASE override

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                // All instances share one static table, so this getter allocates nothing.
                return _field_info_table;
            }
        }

        #endregion RECORD_BASE override

        #region property
        public L_C_P1 dept_code
        {
            get { return _dept_code; }
        }

        public F_DeptPreset_2 preset
        {
            get { return _preset; }
        }

        public F_DeptPrice_2 price
        {
            get { return _price; }
        }

        public F_DeptText_2 text
        {
            get { return _text; }
        }

        public F_DeptTransDaily_2 tran_daily
        {
            get { return _tran_daily; }
        }

        public F_DeptTransTerm_2 tran_term
        {
            get { return _tran_term; }
        }

        /// <summary>
        /// Field numbers 1, 3, 4, 8 and 9 are listed, and the numbers in between have no entry. The
        /// third argument spells an instance field's name exactly as declared above, so renaming
        /// one of those fields means changing its string here as well.
        /// </summary>
        internal readonly static FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
                new FIELD_Info(1, "Dept Preset", "_preset"),
                new FIELD_Info(3, "Dept Price", "_price"),
                new FIELD_Info(4, "Dept Text", "_text"),
                new FIELD_Info(8, "Dept Daily", "_tran_daily"),
                new FIELD_Info(9, "Dept Term", "_tran_term"),
        });
        #endregion
    }
}
