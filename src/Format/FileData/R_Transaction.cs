/*
 * Describes a transaction record keyed by a two-byte FUNCTION_LABEL, with two F_C_Transaction2
 * fields: field 8 for daily data and field 9 for term data.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_Transaction : RECORD_BASE
    {
        internal R_Transaction()
        {
        }

        /// <summary>
        /// Each entry pairs a field number with a display name and the name of the member it fills,
        /// so field 8 fills _daily and field 9 fills _term.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
            new FIELD_Info(8, "Transaction Daily", "_daily"),
            new FIELD_Info(9, "Transaction Term", "_term"),
        });

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }


        // this memeber
        public L_C_BN2 function_label { get { return this._function_label; } }
        public F_C_Transaction2 daily { get { return this._daily; } }
        public F_C_Transaction2 term { get { return this._term; } }

        // object
        internal L_C_BN2 _function_label = new L_C_BN2("FUNCTION_LABEL");
        /// <summary>
        /// Nothing in this class assigns these two fields, so they start as null.
        /// </summary>
        internal F_C_Transaction2 _daily;
        internal F_C_Transaction2 _term;


    }
}
