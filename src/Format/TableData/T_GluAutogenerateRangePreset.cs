/*
 * Sealed table with two V_C_P4 values, start_code and end_code, written as START_CODE and END_CODE
 * under a TABLE root; StructType reports S_GluAutogenerateRangePreset for the base class.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    /// <summary>GLU自動生成範囲設定テーブル</summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "TABLE")]
    public sealed class T_GluAutogenerateRangePreset : TABLE_BASE
    {
        //
        //FIELDS
        //
        /// <summary>開始CODE</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "START_CODE")]
        public V_C_P4 start_code;
        /// <summary>終了CODE</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "END_CODE")]
        public V_C_P4 end_code;


        protected override Type StructType
        {
            get {
                return typeof(S_GluAutogenerateRangePreset);
            }
        }
    }
}
