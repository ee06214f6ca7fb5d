using System;
using System.Xml;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup datastructuraldataclz FIELD DATA ARRAY
    /// @{

    #region [plu_ean] FILE

    #region price level
   
    /// <summary>
    /// FIELD class of PRICE in [plu_ean] FILE class
    /// </summary>
    [XmlRoot(ElementName = "FIELD")]
    public class F_PluEanPrice : FIELD_BASE
    {
        /// <summary>
        /// Price setting
        /// </summary>
        [XmlElement(ElementName = "PRICE", Type = typeof(V_C_P4))]
        public V_C_P4 price;

        /// <summary>
        /// Always uses the level-1 price struct, whatever PriceLevel is set on the file.
        /// </summary>
        protected override Type StructType { get { return typeof(S_PluEanPriceL1); } }
    }

    #endregion

    #endregion

    /// @}
    /// @}

}
