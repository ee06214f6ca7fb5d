/*
 * Models one record keyed by a POSITION value with a single text field. The static table registers
 * that field as number 1, and the getters expose the key and field.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    ///  ファイルデータの表現を承ります
    /// </summary>
    public sealed class R_EntertainmentBillText : RECORD_BASE
    {
        internal L_C_P1 _position = new L_C_P1("POSITION");
        internal F_EntertainmentBillText _text;

        /// <summary>
        /// The member is named as the string "_text", so renaming the field does not update this
        /// entry automatically.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = 
            new FIELD_InfoTable(
                new FIELD_Info(1, "Text", "_text") 
                );

        internal R_EntertainmentBillText()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }

        public L_C_P1 position
        {
            get { return _position; }
        }

        /// <summary>
        /// _text has no initializer and is null until set from outside this class.
        /// </summary>
        public F_EntertainmentBillText text
        {
            get { return _text; }
        }
    }
}
