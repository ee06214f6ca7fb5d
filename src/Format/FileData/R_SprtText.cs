/*
 * Support text record with a SPRT_NUMBER label and one text field. The static table maps field
 * number 1 to _text.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat RECORD
    /// @{

    /// <summary>
    /// RECORD class of 【REGISTER.SPRT_TEXT】
    /// </summary>
    public sealed class R_SprtText : RECORD_BASE
    {
        internal F_SprtText _text;

        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        public L_C_BN1 sprt_number { get { return this._sprt_number; } }
        public F_SprtText text { get { return this._text; } }

        internal L_C_BN1 _sprt_number = new L_C_BN1("SPRT_NUMBER");

        internal R_SprtText() { }
        /// <summary>
        /// Only field number 1 is listed, and its third string equals the _text field name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table =
            new FIELD_InfoTable(
                new FIELD_Info[] { new FIELD_Info(1, "Text", "_text") }
            );

    }

    /// @}
    /// @}

}
