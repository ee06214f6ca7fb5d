/*
 * Defines a record class that exposes a function number and a message text, and a field class that
 * holds an amount and a quantity. Both are tied into the format library through overrides. The
 * record's field info table names only the _text member, so function_number is outside it.
 * F_PluEanTransDaily_2 serializes under a FIELD8 root with AMOUNT and QTY elements, and StructType
 * links it to S_PluEanTransDaily_2.
 */
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// レコードデータファイル（機能メッセージファイル：ファイルNo.91～107）に対応するレコードクラスです。
    /// </summary>
    public sealed class R_FunctionText : RECORD_BASE
    {
        /// <summary>
        /// 機能メッセージを表すフィールドに対応するフィールドクラスです。
        /// </summary>
        internal F_FunctionText _text;

        /// <summary>
        /// 機能メッセージ番号を表すフィールド
        /// <value>L_C_BN2クラスのインスタンス</value>
        /// </summary>
        public L_C_BN2 function_number { get { return _function_number; } }

        /// <summary>
        /// 機能メッセージを表すフィールド
        /// <value>F_FunctionTextクラスのインスタンス</value>
        /// </summary>
        public F_FunctionText text { get { return _text; } }

        /* 変換コード -> アクセサ */
        internal L_C_BN2 _function_number = new L_C_BN2("FUNCTION_NUMBER");

        /// <summary>
        /// Returns the single static table shared by every instance, so every record reads the same
        /// field description.
        /// </summary>
        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }

        /* 本レコードに属する項目情報テーブルです。 */
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable
        (
            new FIELD_Info(0x00000001, "Text", "_text")
        );

        /// <summary>
        /// Internal, so only code inside this assembly can create records.
        /// </summary>
        internal R_FunctionText()
        {
        }
    }

    /// <summary>
    /// PLU（EAN）日計取引データを表すフィールドのクラスです。
    /// </summary>
    [XmlRootAttribute(ElementName = "FIELD8")]
    public class F_PluEanTransDaily_2 : FIELD_BASE
    {
        /// <summary>
        /// 金額を表す値域
        /// </summary>
        [XmlElement(ElementName = "AMOUNT", Type = typeof(V_C_PS6))]
        public V_C_PS6 amount;

        /// <summary>
        /// 数量を表す値域
        /// </summary>
        [XmlElement(ElementName = "QTY", Type = typeof(V_C_PS4))]
        public V_C_PS4 quantity;

        /// <summary>
        /// S_PluEanTransDaily_2クラスに対応する
        /// <value>Type</value>
        /// </summary>
        protected override System.Type StructType
        {
            // Gives the format library the struct type that this field's XML values map to.
            get { return typeof(S_PluEanTransDaily_2); }
        }
    }
}
