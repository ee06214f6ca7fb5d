using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace EcrDataCtrl.Format
{
    /// <summary>
    /// ValueClass DataType(&quot;X&quot;型の文字列用)
    /// </summary>
    /// <typeparam name="T">サイズ指定クラス</typeparam>
    public class V_C_X<T> : ECR_X<T>, IValueClass, IXmlSerializable where T : ECR_TYPE_SIZE, new()
    {
        /// <summary>
        /// スキーマの指定(リフレクションしていないのでスキーマは出力されない)
        /// </summary>
        /// <returns>スキーマ情報</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// XmlReaderからデシリアライズ
        /// </summary>
        /// <param name="reader">XmlReader</param>
        public void ReadXml(XmlReader reader)
        {
            // Assigning through Value keeps the size check, so oversized XML text throws here.
            this.Value = reader.ReadString();
            // Moves the reader past the end element so the enclosing reader continues with the
            // next node.
            reader.Read();
        }

        /// <summary>
        /// XmlWriterにシリアライズ
        /// </summary>
        /// <param name="writer">XmlWriter</param>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteString(this.Value);
        }
    }
}
