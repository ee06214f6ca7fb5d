/*
 * An XML-serializable field, with root element FIELD, that holds an array of KEY elements; its
 * StructType override returns S_AutoKeyTablePreset1.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_AutoKeyTablePreset1 : FIELD_BASE
    {

        [XmlElement(ElementName = "KEY", Type = typeof(V_C_ARRAY_B<V_C_BN<SIZE_2>, byte[], SIZE_25>))]
        [ArrayValueLen(25)]
        public V_C_ARRAY_B<V_C_BN<SIZE_2>, byte[], SIZE_25>[] key;

        #region FIELD_BASE override
        protected override Type StructType
        {
            get { return typeof(S_AutoKeyTablePreset1); }
        }
        #endregion FIELD_BASE override
    }
}
