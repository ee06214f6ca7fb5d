/*
 * An XML field named FIELD that holds a 2-size ITEM_CODE value and a 56-size DATA value;
 * FIELD_BASE is given S_C_ItemBuffer as its struct type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_C_ItemBuffer : FIELD_BASE
    {
        #region シリアライズによるEcrData.xml生成時の値型フィールド順
        /// <summary>
        /// XmlSerializer writes public fields in the order they are declared, so moving these
        /// fields changes the element order in the XML.
        /// </summary>
        [XmlElement(ElementName = "ITEM_CODE", Type = typeof(V_C_BN<SIZE_2>))]
        public V_C_BN<SIZE_2> code;

        [XmlElement(ElementName = "DATA", Type = typeof(V_C_BN<SIZE_56>))]
        public V_C_BN<SIZE_56> data;
        #endregion

        #region FIELD_BASE override
        protected override Type StructType
        {
            get { return typeof(S_C_ItemBuffer); }
        }
        #endregion FIELD_BASE override
    }
}
