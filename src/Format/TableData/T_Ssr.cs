using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup tabledata TABLE DATA
    /// @{

    #region TABLE data Class
                                            

    /// <summary>
    /// SSR data
    /// </summary>
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_Ssr : TABLE_BASE
    {
        /// <summary>
        /// One binary block of 4048 bytes, written in XML as "0x" followed by 8096 hex digits.
        /// </summary>
        [XmlElement(ElementName = "SSR", Type = typeof(V_C_BN<SIZE_4048>))]
        public V_C_BN<SIZE_4048> ssr;

        /// <summary>
        /// S_Ssr must hold exactly 4048 bytes to match the declared size.
        /// </summary>
        protected override Type StructType { get { return typeof(S_Ssr); } }

    }

    #endregion

    /// @}
    /// @}

}
