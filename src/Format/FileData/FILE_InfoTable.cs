/*
 * Maps each file number to its display name, its record class and that class's field table, all
 * held in one static array of FILE_Info entries. Every lookup scans the array in order and acts on
 * the first entry whose FileNo matches. An unknown number gives false, null or an empty string,
 * depending on the method. CreateRecord builds an empty record of the matching class by
 * reflection, so callers need only the file number.
 */
using System;

namespace EcrDataCtrl.Format.FileData
{
	/// <summary>
	/// Immutable description of one file kind; every field is set once in the constructor.
	/// </summary>
	class FILE_Info
	{
		public readonly byte FileNo;
		public readonly string FileName;
		public readonly Type RecordClass;
		public readonly FIELD_InfoTable FieldInfoTable;

		public FILE_Info(byte file_no, string file_name, Type record_class, FIELD_InfoTable field_info)
		{
			FileNo = file_no;
			FileName = file_name;
			RecordClass = record_class;
			FieldInfoTable = field_info;
		}
	}

	static class FILE_InfoTable
	{
		/// <summary>
		/// Entry order matters only if two entries share a file number, since each lookup stops at
		/// the first match.
		/// </summary>
		static readonly FILE_Info[] table = 
		{
			new FILE_Info(DEF_FILE_NO.DEPARTMENT, "Department", typeof(R_Depatment), R_Depatment._field_info_table),
			new FILE_Info(DEF_FILE_NO.PLU_EAN, "PLU", typeof(R_PluEan), R_PluEan._field_info_table),
			new FILE_Info(DEF_FILE_NO.TRANSACTION, "Transaction", typeof(R_Transaction), R_Transaction._field_info_table),
			new FILE_Info(DEF_FILE_NO.PLU_EAN_PGM_PICKUP, "PLU/UPC PGM PICKUP", typeof(R_PluEanPgmPickup), R_PluEanPgmPickup._field_info_table),
			new FILE_Info(DEF_FILE_NO.PLU_EAN_X_Z_PICKUP, "PLU/UPC X/Z PICKUP", typeof(R_PluEanXZPickup), R_PluEanXZPickup._field_info_table),
			new FILE_Info(DEF_FILE_NO.CLERK_PRESET, "Clerk Preset", typeof(R_ClerkPreset), R_ClerkPreset._field_info_table),
			new FILE_Info(DEF_FILE_NO.CLERK_TRANSACTION, "Clerk Transaction", typeof(R_ClerkTransaction), R_ClerkTransaction._field_info_table),
			new FILE_Info(DEF_FILE_NO.RESET_CLERK_TRANSACTION, "Reset Clerk Transaction", typeof(R_ResetClerkTransaction), R_ResetClerkTransaction._field_info_table),
			new FILE_Info(DEF_FILE_NO.TOTAL_CLERK_TRANSACTION, "Total Clerk Transaction", typeof(R_TotalClerkTransaction), R_TotalClerkTransaction._field_info_table),
			new FILE_Info(DEF_FILE_NO.HOURLY, "Hourly", typeof(R_Hourly), R_Hourly._field_info_table),
			new FILE_Info(DEF_FILE_NO.DAILY_NET, "Daily Net", typeof(R_DairyNet), R_DairyNet._field_info_table),
			new FILE_Info(DEF_FILE_NO.GLU, "GLU", typeof(R_Glu), R_Glu._field_info_table),
			new FILE_Info(DEF_FILE_NO.EBILL_TEXT, "E.Bill Text", typeof(R_EBillText), R_EBillText._field_info_table),
			new FILE_Info(DEF_FILE_NO.EJ, "EJ", typeof(R_Ej), R_Ej._field_info_table),
			new FILE_Info(DEF_FILE_NO.LOGO_TEXT, "Logo Text", typeof(R_LogoText), R_LogoText._field_info_table),
			new FILE_Info(DEF_FILE_NO.FUNCTION_TEXT, "Function Text", typeof(R_FunctionText), R_FunctionText._field_info_table),
			new FILE_Info(DEF_FILE_NO.CURRENCY_DESCRIPTOR_TEXT, "Currency Descriptor Text", typeof(R_CurrencyDescriptorText), R_CurrencyDescriptorText._field_info_table),
			new FILE_Info(DEF_FILE_NO.SPRT_TEXT, "Sprt Text", typeof(R_SprtText), R_SprtText._field_info_table),
			new FILE_Info(DEF_FILE_NO.AUTO_KEY_TABLE, "Auto Key Table", typeof(R_AutoKeyTable), R_AutoKeyTable._field_info_table),
		};

		public static bool IsValidFileNo(byte file_no)
		{
			foreach (var info in table)
			{
				if (info.FileNo == file_no)
				{
					return true;
				}
			}

			return false;
		}

		public static bool IsValidFieldNo(byte file_no, byte field_no)
		{
			foreach (var info in table)
			{
				if (info.FileNo == file_no)
				{
					// The field number is checked only against the first entry with this file
					// number; an unknown file number returns false without checking the field.
					return info.FieldInfoTable.IsValidFieldNo(field_no);
				}
			}

			return false;
		}

		public static RECORD_BASE CreateRecord(byte file_no)
		{
			foreach (var info in table)
			{
				if (info.FileNo == file_no)
				{
					// Looks up a non-public parameterless instance constructor, so each listed
					// record class must declare one; without it, constructor is null and the
					// Invoke call fails.
					var constructor = info.RecordClass.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
						null,
						Type.EmptyTypes,
						null);
					var record = (RECORD_BASE)constructor.Invoke(new object[] { });
					return record;
				}
			}

			// A file number absent from the table gives null, so callers must check it before
			// using the record.
			return null;
		}

        public static string GetFileName(byte file_no)
        {
            foreach (var info in table)
            {
                if (info.FileNo == file_no)
                {
                    return info.FileName;
                }
            }

            // An unknown file number gives an empty string rather than null.
            return string.Empty;
        }
	}
}
