using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// \addtogroup sat_dataformat Format module
    /// @{
    /// \addtogroup sat_dataformat FIELD
    /// @{

    /// <summary>
    /// FIELD class of TEXT in 【REGISTER.SPRT_TEXT】
    /// </summary>
    [XmlRoot(ElementName = "FIELD")]
    public class F_SprtText : FIELD_BASE
    {
        /// <summary>
        /// TEXT
        /// </summary>
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_30>))]
        public V_C_X<SIZE_30> text;

        /// <summary>
        /// S_SprtText must provide 30 bytes for text to match SIZE_30.
        /// </summary>
        protected override Type StructType { get { return typeof(S_SprtText); } }
    }

    /// @}
    /// @}

}
