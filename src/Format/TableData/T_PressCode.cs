/*
 * Press code table of five entries, each packing three enum values into one byte: valid, price
 * type and label type. They are read and written with the argument pairs (3, 1), (1, 2) and (0,
 * 1), the same in both directions, so a byte round-trips.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
	[XmlRoot(ElementName = "TABLE")]
	public sealed class T_PressCode : TABLE_BASE
	{
		[ArrayValueLen(5)]
		[XmlElement(ElementName = "PRESS_CODE", Type = typeof(TV_PressCode_code))]
		public TV_PressCode_code[] code;

		#region
		protected
		#endregion
		override Type StructType
		{
			get { return typeof(S_PressCode); }
		}
	}

	public class TV_PressCode_code : V_C_ARRAY_E<TableDataEnum.AryIdPressCode>
	{
		/// <summary>
		/// Written under PRESS_CODE, the same element name the table uses for each entry.
		/// </summary>
		[XmlElement(ElementName = "PRESS_CODE", Type = typeof(V_C_enum<TableDataEnum.StateDe>))]
		public V_C_enum<TableDataEnum.StateDe> valid;
		[XmlElement(ElementName = "PRICE_TYPE", Type = typeof(V_C_enum<TableDataEnum.PricePressCode>))]
		public V_C_enum<TableDataEnum.PricePressCode> price_type;
		[XmlElement(ElementName = "LABEL_TYPE", Type = typeof(V_C_enum<TableDataEnum.EanFileLable>))]
		public V_C_enum<TableDataEnum.EanFileLable> label_type;

		#region
		internal
		#endregion
		override void setBinary(byte[] data)
		{
			byte temp = data[0];
			valid.setBitData(temp, 3, 1);
			price_type.setBitData(temp, 1, 2);
			label_type.setBitData(temp, 0, 1);
		}

		#region
		internal
		#endregion
		override byte[] getBinary()
		{
			byte[] data = new byte[1];
			byte temp = 0;
			// The three results are OR-ed into one byte, so their slots must stay apart.
			temp |= valid.getBitData(3, 1);
			temp |= price_type.getBitData(1, 2);
			temp |= label_type.getBitData(0, 1);
			data[0] = temp;
			return data;
		}

		#region
		internal
		#endregion
		override int Size
		{
			// Always one byte, matching the single byte getBinary builds and setBinary reads.
			get { return 1; }
		}
	}
}
