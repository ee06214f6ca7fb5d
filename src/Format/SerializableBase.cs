/*
 * Supplies shared XML and binary conversion for value classes; each subclass names its binary
 * struct type through StructType. Binary output creates that struct, copies members into it and
 * converts it to bytes. Binary input recreates the members, converts the bytes to a struct and
 * copies it back. XML input deserializes into a new object of the same type, sorts its array
 * members and copies them onto this instance.
 */
namespace EcrDataCtrl.Format {
	using System;
	using System.Xml.Linq;
	
    public abstract class SerializableBase : IValueClass {
		#region 親クラスが実装する抽象プロパティ

		/// <summary>シリアライズ対象のバイナリ構造体情報</summary>
		protected abstract Type StructType { get; }

		#endregion

		#region 親クラスメソッド

		/// <summary>
		/// 自身のオブジェクトを XML シリアライズを行う。（子クラスでオーバーライドが必要なケースあり）
		/// </summary>
		/// <returns>シリアライズ結果のXML</returns>
		internal virtual XElement SerializeXml() {
			return EcrXmlSerializer.SerializeXml(this);
		}

		/// <summary>
		/// 自身のオブジェクトを XML デシリアライズを行う。
		/// </summary>
		/// <param name="xml">デシリアライズ対象のXML</param>
		internal virtual void DeserializeXml(XElement xml) {
			object new_xml_val = EcrXmlSerializer.DeserializeXml(xml, this.GetType());
			ObjectUtil.SortArrayMember((IValueClass)new_xml_val);
			// Copying from a new object, rather than deserializing in place, keeps this instance's
			// identity for callers that hold it.
			ObjectUtil.CopyMember(new_xml_val, this);
		}

		/// <summary>
		/// 自身のオブジェクトを Binary シリアライズを行う。
		/// 自信がデータモデルからバイナリイメージへの変換を行うための仮想メソッド。
		/// </summary>
		/// <returns>シリアライズ結果のByte配列</returns>
		internal virtual byte[] SerializeBinary() {
			try {
				object struct_val = this.getStructData();
				byte[] ret = StructUtil.ConvStructToBin(struct_val, this.StructType);

				return ret;
			} catch (EcrFormatException ex) {
				// Format errors pass through unchanged, and any other failure is wrapped as
				// unknown, so callers handle one exception type.
				throw ex;
			} catch (Exception ex) {
				throw new EcrFormatException(EcrFormatExceptionType.unknown, "Faild Binary Serialize", ex);
			}
		}

		/// <summary>
		/// 自身のオブジェクトを Binary デシリアライズを行う。(※上位でメンバを初期化して行う)
		/// 自信がバイナリイメージからデータモデルへの変換を行うための仮想メソッド。
		/// </summary>
		/// <param name="binary">デシリアライズ対象のByte配列</param>
		internal virtual void DeserializeBinary(byte[] binary) {
			try {
				// Every value member is recreated before the struct is copied in.
				InitMember();

				object struct_data = StructUtil.ConvBinToStruct(binary, this.StructType);
				this.setStructData(struct_data);

			} catch (EcrFormatException ex) {
				throw ex;
			} catch (Exception ex) {
				// Non-format failures on input are reported as binary errors, unlike output, which
				// reports unknown.
				throw new EcrFormatException(EcrFormatExceptionType.binary, "Faild Binary Deserialize", ex);
			}
		}

		/// <summary>
		/// 保有している値クラスを全て生成し格納する
		/// </summary>
		internal virtual void InitMember() {
			ObjectUtil.CreateValueMember(this);
		}

		/// <summary>
		/// 自身のデータ整合検証を行う。(値クラスに格納できる値は値クラス毎に精査するので、白地の要素数のみ検証する)
		/// </summary>
		internal virtual bool IsValid() {
			return ObjectUtil.IsExistValueMember(this);
		}

		#endregion

		#region Binary変換ユーティリティ
		/// <summary>
		/// 構造体情報を持った定期バイナリ構造体データオブジェクトを取得する
		/// </summary>
		/// <returns>定期バイナリ構造体</returns>
		protected virtual object getStructData() {
			object ret = StructUtil.CreateStruct(this.StructType);
			// The struct starts from the type's default layout, and the member values are then
			// copied into it.
			ObjectUtil.GetBinaryClassToStruct(ret, this);

			return ret;
		}

		/// <summary>
		/// 構造体情報を持った定期バイナリ構造体データオブジェクトを メンバ反映する
		/// </summary>
		/// <param name="struct_data">定期バイナリ構造体</param>
		protected virtual void setStructData(object struct_data) {
			ObjectUtil.SetBinaryStructToClass(struct_data, this);
		}
		#endregion

	}
}
