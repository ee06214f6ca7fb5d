/*
 * Defines a record keyed by a MANAGER_CODE label that carries a single secret code field. The
 * constructor leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_ManagerPreset : RECORD_BASE
    {
        internal L_C_P1 _manager_code = new L_C_P1("MANAGER_CODE");
        internal F_SecretCode _secret_code;

        internal R_ManagerPreset()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_C_P1 manager_code
        {
            get
            {
                return this._manager_code;
            }
        }

        public F_SecretCode secret_code
        {
            get
            {
                return this._secret_code;
            }
        }
        /// <summary>
        /// Lists the secret code as field 1. The name string must stay equal to the backing field's
        /// name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(1,	"Secret Code",	"_secret_code"),});
    }
}
