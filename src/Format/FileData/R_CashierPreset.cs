/*
 * Cashier preset record keyed by a CASHIER_CODE value, holding preset, dummy and cashier text
 * fields. The static table pairs field numbers 1, 2 and 4 with a display name and the name of the
 * member that holds each field. No field number 3 is listed.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
	public sealed class R_CashierPreset : RECORD_BASE
	{
		/// <summary>
		/// These members are named by string in _field_info_table, so renaming one means changing
		/// the table as well.
		/// </summary>
		internal F_C_ManPreset _preset;
		internal F_ClerkDummy _dummy5;
		internal F_C_IdenticalName _cashier_text;

		//////////////////////////////////////////////////////
		internal override FIELD_InfoTable FieldInfoTable
		{
			get { return _field_info_table; }
		}
		public L_C_P2 cashier_code
		{
			get { return this._cashier_code; }
		}
		public F_C_ManPreset preset
		{
			get { return this._preset; }
		}
		public F_ClerkDummy dummy5
		{
			get { return this._dummy5; }
		}
		public F_C_IdenticalName cashier_text
		{
			get { return this._cashier_text; }
		}
		//////////////////////////////////////////////////////
		// members
		internal L_C_P2 _cashier_code = new L_C_P2("CASHIER_CODE");
		//////////////////////////////////////////////////////
		internal R_CashierPreset()
		{
		}
		//////////////////////////////////////////////////////
		internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[] { 
			   new FIELD_Info(1, "Preset","_preset"),
			   new FIELD_Info(2, "DUMMY","_dummy5"),
			   new FIELD_Info(4, "Cashier Text","_cashier_text"),
		});
	}


}
