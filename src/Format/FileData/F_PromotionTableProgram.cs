/*
 * Binds a promotion program field made of ten objected items and a promotion type. Each item has
 * an id from 1 to 10 and holds either a number or an inhibit marker. An inhibited item has 0xFF in
 * the first byte of its binary form and the text INHIBIT in XML. Any other value goes through the
 * ECR_P8 base.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	[XmlRoot(ElementName = "FIELD")]
	public class F_PromotionTableProgram : FIELD_BASE
	{
		/// <summary>
		/// Marker text for inhibited items, read and written through
		/// FV_PromotionTableProgram_item.ValueStr.
		/// </summary>
		internal const string xml_inhibit_str = "INHIBIT";

		[XmlElement(ElementName = "OBJECTED_ITEM", Type = typeof(FV_PromotionTableProgram_item))]
		[ArrayValueLen(10)]
		public FV_PromotionTableProgram_item[] object_item;
		[XmlElement(ElementName = "TYPE", Type = typeof(FV_PromotionTableProgram_type))]
		public FV_PromotionTableProgram_type type;

		#region
		protected
		#endregion
		override Type StructType
		{
			get { return typeof(S_PromotionTableProgram); }
		}
	}

	public class FV_PromotionTableProgram_item : ECR_P8, IXmlSerializable, IArrayValueClass<byte>, IArrayId<byte>, IValueClass
	{
		//////////////////////////////////////////////////////
		#region
		internal
		#endregion
		override void setBinary(byte[] data)
		{
			// Only the first byte is tested; when it is 0xFF the remaining bytes are not decoded.
			if (data[0] == 0xFF) {
				this.Inhibit = true;
			} else {
				base.setBinary(data);
			}
		}

		#region
		internal
		#endregion
		override byte[] getBinary()
		{
			if (Inhibit) {
				// Eight bytes: 0xFF followed by seven zero bytes.
				byte[] data = new byte[8];
				data[0] = 0xFF;
				return data;
			} else {
				return base.getBinary();
			}
		}

		#region IXmlSerializable
		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			id = byte.Parse(reader.GetAttribute("id"));
			ValueStr = reader.ReadString();
			reader.Read();
		}

		public void WriteXml(XmlWriter writer)
		{
			writer.WriteAttributeString("id", id.ToString());
			writer.WriteString(ValueStr);
		}
		#endregion

		#region IDNumber
		private byte _id;
		public byte id
		{
			get { return this._id; }
			set
			{
				// Ids run from 1 to 10, one for each slot of the ten-entry object_item array, so 0
				// or 11 throws OverflowException.
				if ((value < 1) || (10 < value))
				{
					throw new OverflowException();
				}
				else
				{
					this._id = value;
				}
			}
		}
		#endregion

		#region SerializeXML
		private string ValueStr
		{
			get
			{
				if (Inhibit) {
					return F_PromotionTableProgram.xml_inhibit_str;
				}

				return base.Value.ToString();
			}
			set
			{
				if (value == F_PromotionTableProgram.xml_inhibit_str) {
					Inhibit = true;
					// The stored number is reset to 0 so that an inhibited item keeps no earlier
					// value.
					base.Value = 0;
					return;
				}

				base.Value = ulong.Parse(value);
			}
		}
		#endregion

		public bool Inhibit = false;
	}

	public class FV_PromotionTableProgram_type : V_C_ENUM_BASE<FileDataEnum.PromoType>
	{
		#region
		internal
		#endregion
		override void setBinary(byte[] data)
		{
			byte temp = data[0];
			// Reads the type from the first byte with the arguments (0, 1).
			_innner.setBitData(temp, 0, 1);
		}

		#region
		internal
		#endregion
		override byte[] getBinary()
		{
			return base.getBinary();
		}
	}
}
