/*
 * Defines a record keyed by a CLERK_KEY_CODE label that carries a single clerk code field. The
 * constructor leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_ClerkKey : RECORD_BASE
    {
        internal L_C_P8 _clerk_key_code = new L_C_P8("CLERK_KEY_CODE");
        internal F_ClerkCode _clerk_code;

        internal R_ClerkKey()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_C_P8 clerk_key_code
        {
            get
            {
                return this._clerk_key_code;
            }
        }

        public F_ClerkCode clerk_code
        {
            get
            {
                return this._clerk_code;
            }
        }
        /// <summary>
        /// Lists the clerk code as field 1. The name string must stay equal to the backing field's
        /// name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(1,	"Clerk Code",	"_clerk_code"),});
    }
}
