/*
 * Record keyed by a FUNCTION_LABEL value with a single field, the daily reset cashier transaction.
 * The static table lists it as field number 8 and pairs it with its display name and the name of
 * its member.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
	public sealed class R_ResetCashierTransaction : RECORD_BASE
	{
		/// <summary>
		/// Named by string in _field_info_table, so renaming it means changing the table as well.
		/// </summary>
		internal F_C_Transaction2 _reset_daily;

		//////////////////////////////////////////////////////
		internal override FIELD_InfoTable FieldInfoTable
		{
			get { return _field_info_table; }
		}
		public L_C_BN2 function_label
		{
			get { return this._function_label; }
		}
		public F_C_Transaction2 reset_daily
		{
			get { return this._reset_daily; }
		}
		//////////////////////////////////////////////////////
		// members
		internal L_C_BN2 _function_label = new L_C_BN2("FUNCTION_LABEL");
		//////////////////////////////////////////////////////
		internal R_ResetCashierTransaction()
		{
		}
		//////////////////////////////////////////////////////
		internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[] { 
			   new FIELD_Info(8, "Reset Cashier Transaction Daily","_reset_daily"),
		});
	}


}
