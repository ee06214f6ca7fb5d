/*
 * Clerk transaction record with a FUNCTION_LABEL label and two F_C_Transaction2 fields. Its static
 * table links field number 8 to _daily and 9 to _term.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat RECORD
    /// @{

    /// <summary>
    /// RECORD class of 【REGISTER.CLERK_TRANSACTION】
    /// </summary>
    public sealed class R_ClerkTransaction : RECORD_BASE
    {
        internal F_C_Transaction2 _daily;
        internal F_C_Transaction2 _term;

        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        public L_C_BN2 function_label { get { return this._function_label; } }
        public F_C_Transaction2 daily { get { return this._daily; } }
        public F_C_Transaction2 term { get { return this._term; } }

        internal L_C_BN2 _function_label = new L_C_BN2("FUNCTION_LABEL");

        internal R_ClerkTransaction() { }
        /// <summary>
        /// Each entry's third string equals the name of a field declared in this class; renaming a
        /// field means changing that string too.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
            new FIELD_Info[] { 
            new FIELD_Info(8, "Clerk Transaction Daily", "_daily"),
            new FIELD_Info(9, "Clerk Transaction Term", "_term")
            }
        );
    }

    /// @}
    /// @}

}
