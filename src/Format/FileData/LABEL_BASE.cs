namespace EcrDataCtrl.Format.FileData {
	using System;

	using System.Xml.Linq;

	/// <summary>
	/// Label part of a record. It is stored as attributes on the RECORD element in XML and as field
	/// 0 in binary.
	/// </summary>
	public abstract class LABEL_BASE : ILABEL {
		/// <summary>
		/// バイナリのLABEL部のサイズを取得
		/// </summary>
		internal abstract byte LabelSize { get; }

		/// <summary>
		/// 自身のオブジェクトを XML シリアライズを行う。
		/// </summary>
		/// <returns>XMLの要素に含まれる属性リスト</returns>
		internal abstract XAttribute[] SerializeXml();
		/// <summary>
		/// 自身のオブジェクトを XML デシリアライズを行う。
		/// </summary>
		/// <param name="attributes">デシリアライズ対象の属性リスト</param>
		internal abstract void DeserializeXml(XAttribute[] attributes);
		/// <summary>
		/// 自身のオブジェクトを Binary シリアライズを行う。
		/// 戻り値がNULLの場合はLABEL部分をスキップ。
		/// </summary>
		/// <returns>生成するバイナリ(Nullable)</returns>
		internal abstract DatField SerializeBinary();
		/// <summary>
		/// 自身のオブジェクトを Binary デシリアライズを行う。
		/// </summary>
		/// <param name="dat_field">デシリアライズ元のフィールド</param>
		internal abstract void DeserializeBinary(DatField dat_field);

		/// <summary>
		/// LABEL内の初期化を行う（値を生成してセットする）
		/// </summary>
		internal abstract void InitLabel();
		/// <summary>
		/// 自身のデータの中で LABEL部分の整合検証を行う。
		/// </summary>
		internal abstract bool IsValid();
	}
}
