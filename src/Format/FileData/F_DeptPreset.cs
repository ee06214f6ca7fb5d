/*
 * Maps one department preset record between XML elements and binary bytes. F_DeptPreset names its
 * XML elements and, through StructType, gives FIELD_BASE the type S_DeptPreset. Its two program
 * parts each pack several enum settings into a single byte. In each part, setBinary hands the
 * first byte to every field's setBitData with a position and width, and getBinary ORs every
 * field's getBitData result into a zero byte, so both methods must use the same positions and
 * widths.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_DeptPreset : FIELD_BASE
    {
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_DeptPreset_pgm))]
        public FV_DeptPreset_pgm program;
		[XmlElement(ElementName = "TAX", Type = typeof(FV_DeptPreset_pgmtax))]
        public FV_DeptPreset_pgmtax program_tax;
        [XmlElement(ElementName = "HALO", Type = typeof(V_C_P4))]
        public V_C_P4 halo;





		//////////////////////////////////////////////////
		//////////////////////////////////////////////////
		protected override Type StructType { get { return (typeof(S_DeptPreset)); } }
    }

	public class FV_DeptPreset_pgm : EcrBinaryIO, IValueClass
	{
		[XmlElement(ElementName = "ENTRY_TYPE", Type = typeof(V_C_enum<FileDataEnum.AmountEntryType>))]
		public V_C_enum<FileDataEnum.AmountEntryType> amount_entry_type;
		[XmlElement(ElementName = "ITEM_TYPE", Type = typeof(V_C_enum<FileDataEnum.ItemType>))]
		public V_C_enum<FileDataEnum.ItemType> item_type;

		//////////////////////////////////////////////////
		/// Virtual Overrring
		internal override void setBinary(byte[] data)
		{
			// Only data[0] is read, matching Size 1; the enum fields must already exist, because
			// each one is dereferenced.
			byte v = data[0];
			amount_entry_type.setBitData(v, 0, 2);
			// Position 4 with width 2 keeps item_type away from the position 0, width 2 slot
			// above, so the OR in getBinary does not mix the two settings.
			item_type.setBitData(v, 4, 2);
		}

		internal override byte[] getBinary()
		{
			byte v = 0;
			v |= amount_entry_type.getBitData(0, 2);
			v |= item_type.getBitData(4, 2);

			return new byte[1] { v };
		}


		internal override int Size { get { return 1; } }
	}


	/// <summary>
	/// Four yes/no tax flags and a sign share one byte, each with width 1.
	/// </summary>
	public class FV_DeptPreset_pgmtax : EcrBinaryIO, IValueClass
	{
		[XmlElement(ElementName = "TAXABLE1", Type = typeof(V_C_enum<FileDataEnum.Answer>))]
		public V_C_enum<FileDataEnum.Answer> taxable1;
		[XmlElement(ElementName = "TAXABLE2", Type = typeof(V_C_enum<FileDataEnum.Answer>))]
		public V_C_enum<FileDataEnum.Answer> taxable2;
		[XmlElement(ElementName = "TAXABLE3", Type = typeof(V_C_enum<FileDataEnum.Answer>))]
		public V_C_enum<FileDataEnum.Answer> taxable3;
		[XmlElement(ElementName = "TAXABLE4", Type = typeof(V_C_enum<FileDataEnum.Answer>))]
		public V_C_enum<FileDataEnum.Answer> taxable4;

		[XmlElement(ElementName = "SIGN", Type = typeof(V_C_enum<FileDataEnum.Sign>))]
		public V_C_enum<FileDataEnum.Sign> sign;

		//////////////////////////////////////////////////
		/// Virtual Overrring
		internal override void setBinary(byte[] data)
		{
			byte v = data[0];
			taxable1.setBitData(v, 0, 1);
			taxable2.setBitData(v, 1, 1);
			taxable3.setBitData(v, 2, 1);
			taxable4.setBitData(v, 3, 1);

			// The sign uses position 7; positions 4 to 6 are not passed to any call in either
			// direction.
			sign.setBitData(v, 7, 1);
		}

		internal override byte[] getBinary()
		{
			byte v = 0;

			v |= taxable1.getBitData(0, 1);
			v |= taxable2.getBitData(1, 1);
			v |= taxable3.getBitData(2, 1);
			v |= taxable4.getBitData(3, 1);

			v |= sign.getBitData(7, 1);

			return new byte[1] { v };
		}


		internal override int Size { get { return 1; } }
	}

}
