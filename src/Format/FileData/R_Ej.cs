/*
 * EJ record that holds a single F_EjData field. Field number 1 maps to _data and has no label.
 */
namespace EcrDataCtrl.Format.FileData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat RECORD
    /// @{

    /// <summary>
    /// RECORD class of 【REGISTER.EJ】
    /// </summary>
    public sealed class R_Ej : RECORD_BASE
    {
        internal F_EjData _data;

        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        public F_EjData data { get { return this._data; } }

        internal R_Ej() { }
        /// <summary>
        /// The one entry's third string, "_data", equals the field declared above.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = 
            new FIELD_InfoTable(
                new FIELD_Info[] { 
                    new FIELD_Info(1, "Data", "_data"),
                }
            );

    }

    /// @}
    /// @}

}
