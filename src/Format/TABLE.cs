using EcrDataCtrl.Format.TableData;


namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat TABLE
    /// @{

    /// <summary>
    /// Represent TABLE defined in ECR File and and Handle Table Data.
    /// </summary>
    public class TABLE : ITABLE
    {
        internal byte _TableNo;
        internal string _TableName;

        /// <summary>
        /// Holds the concrete table data class, such as T_Tax or T_DateTime, that handles both the
        /// binary and the XML forms.
        /// </summary>
        internal TABLE_BASE _Data;


        /// <summary>
        /// TABLE number.
        /// </summary>
        public byte TableNo
        {
            get { return this._TableNo; }
        }

        /// <summary>
        /// TABLE name.
        /// </summary>
        public string TableName
        {
            get { return this._TableName; }
        }

        /// <summary>
        /// Table data in this TABLE.
        /// </summary>
        public ITABLE_DATA Data
        {
            // Returns the instance itself rather than a copy, so changes made through it modify
            // this table.
            get { return this._Data; }
        }


        /// <summary>
        /// Internal so tables are created only inside the library.
        /// </summary>
        internal TABLE() { }

    }

    /// @}
    /// @}

}
