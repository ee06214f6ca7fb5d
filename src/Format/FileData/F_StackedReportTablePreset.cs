/*
 * Translates a stacked report preset between its XML values and the S_StackedReportTable struct.
 * The data type decides which codes carry data. Range uses both codes, NoOrCode uses only the end
 * code, and every other type uses neither. An unused code is written as eight 0xFF bytes and read
 * back as NotAssigned.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	[XmlRoot(ElementName = "FIELD")]
	public class F_StackedReportTablePreset : FIELD_BASE
	{
		[XmlElement(ElementName = "DATA_TYPE", Type = typeof(V_C_ENUM_BN1<FileDataEnum.StackDataType>))]
		public V_C_ENUM_BN1<FileDataEnum.StackDataType> data_type;
		[XmlElement(ElementName = "JOB", Type = typeof(V_C_ENUM_BN1<FileDataEnum.StackJob>))]
		public V_C_ENUM_BN1<FileDataEnum.StackJob> job;
		[ArrayValueLen(2)]
		[XmlElement(ElementName = "CODE", Type = typeof(FV_StackedReportTablePreset_code))]
		public FV_StackedReportTablePreset_code[] code;

		#region
		protected
		#endregion
		override Type StructType
		{
			get { return typeof(S_StackedReportTable); }
		}

		#region
		protected
		#endregion
		override object getStructData()
		{
			S_StackedReportTable stackdata;

			stackdata.data_type = data_type.getBinary();
			stackdata.job = job.getBinary();
			// Both codes start as eight-byte arrays so the fill cases have a buffer to write into.
			stackdata.start_code = new byte[8];
			stackdata.end_code = new byte[8];
			switch (data_type.value)
			{
			case FileDataEnum.StackDataType.NoRange:
				FillDefalutValues(stackdata.start_code);
				FillDefalutValues(stackdata.end_code);
				break;
			case FileDataEnum.StackDataType.Range:
				stackdata.start_code = code[0].getBinary();
				stackdata.end_code = code[1].getBinary();
				break;
			// Only code[1] is stored, as the end code; the start code is filled with 0xFF.
			case FileDataEnum.StackDataType.NoOrCode:
				FillDefalutValues(stackdata.start_code);
				stackdata.end_code = code[1].getBinary();
				break;
			case FileDataEnum.StackDataType.NotAssigned:
			default:
				FillDefalutValues(stackdata.start_code);
				FillDefalutValues(stackdata.end_code);
				break;
			}

			return stackdata;
		}

		#region
		protected
		#endregion
		override void setStructData(object struct_data)
		{
			// The cast requires a boxed S_StackedReportTable.
			S_StackedReportTable stackdata = (S_StackedReportTable)struct_data;

			data_type.setBinary(stackdata.data_type);
			job.setBinary(stackdata.job);
			// data_type was set from the struct just above, so this switch sees the incoming type
			// and not the previous one.
			switch (data_type.value)
			{
			case FileDataEnum.StackDataType.NoRange:
				code[0].NotAssigned = true;
				code[1].NotAssigned = true;
				break;

			case FileDataEnum.StackDataType.Range:
				code[0].setBinary(stackdata.start_code);
				code[1].setBinary(stackdata.end_code);
				break;
			case FileDataEnum.StackDataType.NoOrCode:
				code[0].NotAssigned = true;
				code[1].setBinary(stackdata.end_code);
				break;
			case FileDataEnum.StackDataType.NotAssigned:
			default:
				code[0].NotAssigned = true;
				code[1].NotAssigned = true;
				break;
			}
		}

		/// <summary>
		/// Sets every byte to 0xFF, the value stored for an unused code.
		/// </summary>
		private void FillDefalutValues(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = 0xFF;
			}
		}
	}
}
