using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace EcrDataCtrl.Format
{
  /// <summary>
  /// ECR 列挙型の親クラス
  /// </summary>
  /// <typeparam name="T">列挙型</typeparam>
  public abstract class V_C_ENUM_BASE<T> : EcrBinaryIO, IValueClass, IXmlSerializable
  {
    /// <summary>
    /// 内部値(Enum)
    /// </summary>
    protected V_C_enum<T> _innner;

    /// <summary>
    /// 値
    /// </summary>
    public T value
    {
      get { return this._innner.Value; }
      set { this._innner.Value = value; }
    }

    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public V_C_ENUM_BASE()
    {
      this._innner = new V_C_enum<T>();
    }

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
      this._innner.ReadXml(reader);
    }

    /// <summary>
    /// XmlWriterにシリアライズ
    /// </summary>
    /// <param name="writer">XmlWriter</param>
    public void WriteXml(XmlWriter writer)
    {
      this._innner.WriteXml(writer);
    }

    /// <summary>
    /// オブジェクトから変換したＥＣＲバイナリを返す
    /// </summary>
    /// <returns>ＥＣＲバイナリ</returns>
    internal override byte[] getBinary()
    {
      // Enum values are written as one byte taken from bits 0 to 7 of the inner value.
      byte[] buf = new byte[1];
      byte val = 0;

      val |= this._innner.getBitData(0, 8);
      buf[0] = val;

      return buf;
    }

    /// <summary>
    /// Size
    /// </summary>
    internal override int Size
    {
      get
      {
        return 1;
      }
    }

  }
}
