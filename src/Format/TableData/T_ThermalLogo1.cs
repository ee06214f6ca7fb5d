/*
 * LOGO1 table holding one graphic logo as 130 entries, each a V_C_BN<SIZE_48> binary value.
 * Conversion goes through S_ThermalLogo1.
 */
using System;
using System.Xml.Serialization;


namespace EcrDataCtrl.Format.TableData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup tabledata TABLE DATA
    /// @{

    /// <summary>
    /// LOGO1 data.
    /// </summary>  
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_ThermalLogo1 : TABLE_BASE
    {
        /// <summary>
        /// XmlElement on an array field makes XmlSerializer write each of the 130 entries as a
        /// separate GRAPHIC_LOGO element, with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "GRAPHIC_LOGO", Type = typeof(V_C_ARRAY_B<V_C_BN<SIZE_48>, byte[], SIZE_130>))]
        [ArrayValueLen(130)]
        public V_C_ARRAY_B<V_C_BN<SIZE_48>, byte[], SIZE_130>[] graphic_logo;

        protected override Type StructType {get { return typeof(S_ThermalLogo1); }}

    }

    /// @}
    /// @}

}
