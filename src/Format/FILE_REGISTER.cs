using EcrDataCtrl.Format.FileData;

namespace EcrDataCtrl.Format
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup dataformat FILE
    /// @{

    #region REGISTER

    #region EJ FILE

    #endregion

    #endregion

    /// @}
    /// @}

}
