/*
 * Defines the currency symbol table as one CURRENCY_SYMBOL element of type V_C_X<SIZE_4>.
 * S_CurrencySymbol gives the binary layout that SerializableBase writes and reads.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Dynamic;
using System.Diagnostics.Contracts;

using EcrDataCtrl.Format;
namespace EcrDataCtrl.Format.TableData{
[XmlRoot(ElementName="TABLE")]

/// <summary>
/// T_CurrencySymbolのTABLEクラス
/// </summary>
public sealed class T_CurrencySymbol :TABLE_BASE{
	
	/// <summary>通貨記号</summary>
	/// <remarks>English 全角４文字</remarks>
	[XmlElement(ElementName="CURRENCY_SYMBOL",Type=typeof(V_C_X<SIZE_4>))]
	public V_C_X<SIZE_4> currency_symbol;

	#region SerializableBaseメンバ
	/// <summary>シリアライズ対象のバイナリ構造体情報</summary>
	protected override Type StructType {
		get { return typeof(S_CurrencySymbol); }
	}
	#endregion
}
}
