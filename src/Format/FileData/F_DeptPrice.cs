/*
 * Maps a department price field, one PRICE element of type V_C_P4, between XML and the S_DeptPrice
 * binary layout.
 */
using System.Xml.Serialization;
namespace EcrDataCtrl.Format.FileData{
using System;
[XmlRoot(ElementName="FIELD")]

public class F_DeptPrice : FIELD_BASE
{
	
	/// <summary>単価「XXXXXXXX」</summary>
	/// <remarks>O:ﾌﾙ/S:0.00000/Z:0.00000/空白:不設定</remarks>
	[XmlElement(ElementName="PRICE", Type=typeof(V_C_P4))]
	public V_C_P4 price;

	#region SerializableBaseメンバ
	/// <summary>シリアライズ対象のバイナリ構造体情報</summary>
	protected override Type StructType {
		get { return typeof(S_DeptPrice); }
	}
	#endregion
}
}
