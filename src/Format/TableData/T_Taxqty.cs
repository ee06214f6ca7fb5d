using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup tabledata TABLE DATA
    /// @{

    /// <summary>
    /// TAXQTY data
    /// </summary>
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_Taxqty : TABLE_BASE
    {
        /// <summary>
        /// The XML element is called DOUGHNUT_EXEMPT even though the member is named taxqty;
        /// renaming either breaks existing XML files.
        /// </summary>
        [XmlElement(ElementName = "DOUGHNUT_EXEMPT", Type = typeof(V_C_P1))]
        public V_C_P1 taxqty;

        /// <summary>
        /// S_Taxqty defines the binary size of this table.
        /// </summary>
        protected override Type StructType { get { return typeof(S_Taxqty); } }
    }

    /// @}
    /// @}

}
