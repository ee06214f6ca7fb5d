/*
 * Maps a stock count field, one STOCK element of type V_C_PS4, between XML and the S_PluEanStock
 * binary layout; SerializableBase does the conversion.
 */
using System.Xml.Serialization;
namespace EcrDataCtrl.Format.FileData {
using System;
[XmlRoot(ElementName="FIELD" )]

/// <summary>
/// F_PluEanStockのFIELDクラス
/// </summary>
public class F_PluEanStock:FIELD_BASE {
	
	/// <summary>商品在庫</summary>
	/// <remarks>和数字 O:ﾌﾙ/S:0/Z:0 499999999</remarks>
	[XmlElement(ElementName="STOCK",Type=typeof(V_C_PS4 ))]

	public V_C_PS4 stock;


	#region SerializableBaseメンバ
	/// <summary>シリアライズ対象のバイナリ構造体情報</summary>
	protected override Type StructType {
		get{ return typeof(S_PluEanStock);}
	}
	#endregion
}
}
