/*
 * Maps repeated PARAMETER elements inside a TABLE root to an array of values holding two-byte BN
 * items. Each value is sized 38 by its type argument and attribute, and S_ServiceParameter is the
 * struct type.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_ServiceParameter : TABLE_BASE
    {
        #region TABLE_BASEの実装

        protected override Type StructType { get { return typeof(S_ServiceParameter); } }

        #endregion

        [XmlElement(ElementName = "PARAMETER", Type = typeof(V_C_ARRAY_B<V_C_BN<SIZE_2>, Byte[], SIZE_38>))]
        [ArrayValueLen(38)]
        public V_C_ARRAY_B<V_C_BN<SIZE_2>, Byte[], SIZE_38>[] preset;
    }
}
