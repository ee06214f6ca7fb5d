/*
 * Maps a four-byte key entry: byte 0 is a KeyItemType and bytes 1 to 3 hold a code, which is
 * ignored when the type is INHIBIT. The nested code_na adds a NotAssigned flag that appears in XML
 * as the text NOT_ASSIGNED in place of a number.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	public class FV_DirectKeyTablePreset_key : V_C_ARRAY_B<SIZE_3>
	{
		[XmlElement(ElementName = "TYPE", Type = typeof(V_C_enum<FileDataEnum.KeyItemType>))]
		public V_C_enum<FileDataEnum.KeyItemType> type;
		[XmlElement(ElementName = "CODE", Type = typeof(code_na))]
		public code_na code;

		#region
		internal
		#endregion
		override void setBinary(byte[] data)
		{
			byte typetemp = data[0];
			type.setBitData(typetemp, 0, 8);

			// For INHIBIT the code bytes are not decoded and the code is only marked NotAssigned.
			if (type.Value == FileDataEnum.KeyItemType.INHIBIT) {
				code.NotAssigned = true;
				return;
			}

			byte[] calist = new byte[3];
			Array.Copy(data, 1, calist, 0, 3);
			code.setBinary(calist);
			code.NotAssigned = false;
		}

		#region
		internal
		#endregion
		override byte[] getBinary()
		{
			byte[] data = new byte[4];
			byte temp = 0;
			temp |= type.getBitData(0, 8);	//type
			data[0] = temp;

			// An INHIBIT entry leaves bytes 1 to 3 at zero, whatever the code holds.
			if (type.Value != FileDataEnum.KeyItemType.INHIBIT) {
				byte[] calist = code.getBinary();
				Array.Copy(calist, 0, data, 1, 3);
			}

			return data;
		}

		#region
		internal
		#endregion
		override int Size
		{
			get { return 4; }
		}

		public class code_na : V_C_P3, IXmlSerializable
		{
			internal const string xml_notassigned_str = "NOT_ASSIGNED";

			public bool NotAssigned { get; set; }

			#region IXmlSerializable
			public XmlSchema GetSchema()
			{
				return null;
			}
			public void ReadXml(XmlReader reader)
			{
				string valueStr = reader.ReadString();
				if (valueStr == xml_notassigned_str) {
					this.NotAssigned = true;
				} else {
					this.NotAssigned = false;
					base.Value = uint.Parse(valueStr);
				}
				// Moves past the end tag so the caller's reader is left after this value.
				reader.Read();
			}
			public void WriteXml(XmlWriter writer)
			{
				if (NotAssigned) {
					writer.WriteString(xml_notassigned_str);
				} else {
					base.WriteXml(writer);
				}
			}
			#endregion
		}
	}
}
