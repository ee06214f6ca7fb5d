/*
 * An XML field named FIELD that pairs an AMOUNT value of type V_C_PS6 with a QTY value of type
 * V_C_PS4; StructType returns S_C_Transaction1.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_C_Transaction1 : FIELD_BASE
    {
        /// <summary>
        /// The element order in the XML follows the order these fields are declared.
        /// </summary>
        [XmlElement(ElementName = "AMOUNT", Type = typeof(V_C_PS6))]
        public V_C_PS6 amount;
        [XmlElement(ElementName = "QTY", Type = typeof(V_C_PS4))]
        public V_C_PS4 quantity;

        #region FIELD_BASE override
        protected override Type StructType
        {
            get { return typeof(S_C_Transaction1); }
        }
        #endregion FIELD_BASE override
    }
}
