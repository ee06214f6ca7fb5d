/*
 * Field whose one member is an array of FV_DirectKeyTablePreset_key values, tagged
 * ArrayValueLen(3) and written as repeated DIRECT_KEY elements under FIELD; StructType reports
 * S_DirectKeyTablePreset.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>DirectKey情報</summary>
    [System.Serializable()]
    [XmlRoot(ElementName = "FIELD")]
    public class F_DirectKeyTablePreset : FIELD_BASE
    {
        //
        //MEMBERS
        //
        /// <summary>0 : 本体Key 1,2,3</summary>
        [XmlElement(ElementName = "DIRECT_KEY")]
        [ArrayValueLen(3)]
        public FV_DirectKeyTablePreset_key[] direct_key;

        protected override Type StructType
        {
            get {
                return typeof(S_DirectKeyTablePreset);
            }
        }
    }
}
