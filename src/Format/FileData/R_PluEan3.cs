/*
 * PLU/EAN record keyed by a PLU_CODE value, with preset, price, text, daily and term transaction
 * fields. The static table numbers them 1, 3, 4, 8 and 9 and pairs each number with a display name
 * and the name of the member holding it.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
	public sealed class R_PluEan3 : RECORD_BASE
	{
		/// <summary>
		/// Members are named by string in _field_info_table, so renaming one means changing the
		/// table as well.
		/// </summary>
		internal F_PluEanPreset _preset;
		internal F_PluEanPrice3 _price;
		internal F_C_IdenticalName _text;
		/// <summary>
		/// Daily and term totals share the F_C_Transaction1 type and differ only in their field
		/// numbers, 8 and 9.
		/// </summary>
		internal F_C_Transaction1 _plu_daily;
		internal F_C_Transaction1 _plu_term;

		//////////////////////////////////////////////////////
		internal override FIELD_InfoTable FieldInfoTable
		{
			get { return _field_info_table; }
		}
		public L_C_P8 plu_code
		{
			get { return this._plu_code; }
		}
		public F_PluEanPreset preset
		{
			get { return this._preset; }
		}
		public F_PluEanPrice3 price
		{
			get { return this._price; }
		}
		public F_C_IdenticalName text
		{
			get { return this._text; }
		}
		public F_C_Transaction1 plu_daily
		{
			get { return this._plu_daily; }
		}
		public F_C_Transaction1 plu_term
		{
			get { return this._plu_term; }
		}
		//////////////////////////////////////////////////////
		// members
		internal L_C_P8 _plu_code = new L_C_P8("PLU_CODE");
		//////////////////////////////////////////////////////
		internal R_PluEan3()
		{
		}
		//////////////////////////////////////////////////////
		internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[] { 
			   new FIELD_Info(1, "Preset","_preset"),
			   new FIELD_Info(3, "PLU Price","_price"),
			   new FIELD_Info(4, "PLU Text","_text"),
			   new FIELD_Info(8, "PLU Daily","_plu_daily"),
			   new FIELD_Info(9, "PLU Term","_plu_term"),
		});
	}


}
