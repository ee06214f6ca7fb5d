/*
 * Converts between one byte and two Answer enum values, kp1 and kp2, each read and written with
 * width 1. setBinary and getBinary pass the same (4, 1) and (0, 1) arguments, so a byte read in is
 * written back out unchanged.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	public class FV_DeptPreset_printstation : EcrBinaryIO, IValueClass
	{
		[XmlElement(ElementName = "KP1", Type = typeof(V_C_enum<FileDataEnum.Answer>))]
		public V_C_enum<FileDataEnum.Answer> kp1;
		[XmlElement(ElementName = "KP2", Type = typeof(V_C_enum<FileDataEnum.Answer>))]
		public V_C_enum<FileDataEnum.Answer> kp2;

		#region
		internal
		#endregion
		override void setBinary(byte[] data)
		{
			byte temp = data[0];
			kp1.setBitData(temp, 4, 1);
			kp2.setBitData(temp, 0, 1);
		}

		#region
		internal
		#endregion
		override byte[] getBinary()
		{
			byte[] data = new byte[1];
			byte temp = 0;
			// The two results are OR-ed into one byte, so the slots given to kp1 and kp2 must not
			// overlap.
			temp |= kp1.getBitData(4, 1);
			temp |= kp2.getBitData(0, 1);
			data[0] = temp;
			return data;
		}

		#region
		internal
		#endregion
		override int Size
		{
			get { return 1; }
		}
	}
}
