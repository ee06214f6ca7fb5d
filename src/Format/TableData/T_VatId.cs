/*
 * Maps one VAT_ID element holding a V_C_P5 value inside a TABLE root, with S_VatId as its struct.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_VatId : TABLE_BASE
    {
        #region TABLE_BASEの実装

        protected override Type StructType { get { return typeof(S_VatId); } }

        #endregion

        [XmlElement(ElementName = "VAT_ID", Type = typeof(V_C_P5))]
        public V_C_P5 vat_id;
    }
}
