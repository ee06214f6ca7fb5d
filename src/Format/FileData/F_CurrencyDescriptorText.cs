/*
 * Maps a four-byte TEXT element inside a FIELD root and names S_CurrencyDescriptorText as its
 * matching struct.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_CurrencyDescriptorText : FIELD_BASE
    {
        #region FIELD_BASEの実装

        protected override Type StructType { get { return typeof(S_CurrencyDescriptorText); } }

        #endregion

        [XmlElement(ElementName = "TEXT", Type=typeof(V_C_X<SIZE_4>))]
        public V_C_X<SIZE_4> text;
    }
}
