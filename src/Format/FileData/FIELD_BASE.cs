namespace EcrDataCtrl.Format.FileData {
	using System.Xml.Serialization;

	/// <summary>
	/// FIELDクラスの基底クラス
	/// </summary>
   public abstract class FIELD_BASE : SerializableBase, IFIELD{
	}
}
