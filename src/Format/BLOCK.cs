using EcrDataCtrl.Format.FileData;


namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat FILE
    /// @{

    /// <summary>
    /// Represent BLOCK defined in ECR File and Handle Field.
    /// </summary>
    public class BLOCK : IBLOCK
    {
        /// <summary>
        /// Filled by the library when a file is built; the public side is read-only.
        /// </summary>
        internal byte _BlockNo;
        internal RECORD_BASE[] _Record;

        /// <summary>
        /// BLOCK number.
        /// </summary>
        public byte BlockNo
        {
            get { return this._BlockNo; }
        }

        /// <summary>
        /// Record data in this BLOCK.
        /// </summary>
        public IRECORD[] Record
        {
            // Shallow copy: the caller cannot resize or replace this block's record array, but
            // edits to a record reach the record itself.
            get { return (IRECORD[])this._Record.Clone(); }
        }


        /// <summary>
        /// Internal so blocks are created only inside the library.
        /// </summary>
        internal BLOCK() { }

    }


    /// @}
    /// @}

}
