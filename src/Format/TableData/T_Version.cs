/*
 * Maps a table to XML under a TABLE root with two fixed-size text values, MODEL_NAME and VERSION,
 * whose lengths come from the SIZE_14 and SIZE_12 type arguments. StructType links the class to
 * S_Version.
 */
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    /// <summary>
    /// テーブルデータ（システムテーブル：テーブルNo.32）に対応するテーブルクラスです。
    /// </summary>
    [XmlRootAttribute(ElementName = "TABLE")]
    public sealed class T_Version : TABLE_BASE
    {
        /// <summary>
        /// モデル名
        /// </summary>
        [XmlElement(ElementName = "MODEL_NAME", Type = typeof(V_C_X<SIZE_14>))]
        public V_C_X<SIZE_14> model_name;

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlElement(ElementName = "VERSION", Type = typeof(V_C_X<SIZE_12>))]
        public V_C_X<SIZE_12> version;

        /// <summary>
        /// S_Versionクラスに対応する
        /// <value>Type</value>
        /// </summary>
        protected override System.Type StructType
        {
            get { return typeof(S_Version); }
        }
    }
}
