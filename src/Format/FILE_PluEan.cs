using EcrDataCtrl.Format.FileData;

namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat FILE
    /// @{

    #region PLU_EAN FILE
    /// <summary>
    /// Represent FILE defined in PLU EAN FILE and Handle Field.
    /// </summary>
    public class FILE_PluEan : FILE
    {
        /// <summary>
        /// Kept only on this object and not taken from the register data; the caller sets it.
        /// </summary>
        internal PluEanPriceLevel _PriceLevel;

        /// <summary>
        /// A property for manually specifying and displaying PLU EAN FILE price level.
        /// </summary>
        public PluEanPriceLevel PriceLevel
        {
            get { return this._PriceLevel; }
            set { this._PriceLevel = value; }
        }

        /// <summary>
        /// Internal so that only the library creates PLU EAN files.
        /// </summary>
        internal FILE_PluEan() { }
    }

    #endregion

    /// @}
    /// @}

}
