/*
 * PLU/EAN record with preset, price, text, daily and term fields, numbered 1, 3, 4, 8 and 9.
 * SerializeXml2 writes the code first, then each field it finds by reflection over the member
 * names in _field_info_table. DeserializeXml2 rebuilds the code and parses every FIELDn child. A
 * format error is rethrown carrying the field number, with 0 meaning the code itself.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Linq;
using EcrDataCtrl.Format.FileDataEnum;
using System.Reflection;

namespace EcrDataCtrl.Format.FileData
{
	/// <summary>
	/// PLU/EAN record with one price. The 16-digit code splits in XML into a TYPE prefix and a
	/// 14-digit PLU_CODE attribute.
	/// </summary>
	public sealed class R_PluEan_2_1 : RECORD_BASE
	{
		public const string RECORD_ATTR = "PLU_CODE";

		internal F_PluEanPreset_2 _preset;
		internal F_PluEanPrice_2_1 _price;
		internal F_PluEanText_2 _text;
		internal F_PluEanTransDaily_2 _plu_daily;
		internal F_PluEanTransTerm_2 _plu_term;

		//////////////////////////////////////////////////////
		internal override FIELD_InfoTable FieldInfoTable
		{
			get { return _field_info_table; }
		}
		public L_C_P8 plu_code
		{
			get { return this._plu_code; }
		}
		public F_PluEanPreset_2 preset
		{
			get { return this._preset; }
		}
		public F_PluEanPrice_2_1 price
		{
			get { return this._price; }
		}
		public F_PluEanText_2 text
		{
			get { return this._text; }
		}
		public F_PluEanTransDaily_2 plu_daily
		{
			get { return this._plu_daily; }
		}
		public F_PluEanTransTerm_2 plu_term
		{
			get { return this._plu_term; }
		}
		//////////////////////////////////////////////////////
		// members
		internal L_C_P8 _plu_code = new L_C_P8("PLU_CODE");
		//////////////////////////////////////////////////////
		internal R_PluEan_2_1()
		{
		}
		//////////////////////////////////////////////////////
		internal byte pluean_type
		{
			get
			{
				// Classifies the first two of the 16 zero-padded digits. 00 gives 0, and 10, 20,
				// 50, 60 or 70 give 1; anything else keeps 2. For example, 2012345678901234 yields
				// 1 and 4512345678901234 yields 2.
				byte type = 2;

				string plucode_type = plu_code.Value.ToString("D16").Substring(0, 2);
				switch (byte.Parse(plucode_type))
				{
				case 0: type = 0; break;
				case 10: case 20: case 50: case 60: case 70: type = 1; break;
				}

				return type;
			}
		}

		#region
		internal
		#endregion
		override XElement SerializeXml2()
		{
			// TYPE holds the first digit, and the second one too unless it is 0, which
			// deserializing pads back.
			XElement record_node = new XElement("RECORD",
				new XAttribute(RECORD_ATTR, plu_code.Value.ToString("D16").Substring(2))
				, new XElement("TYPE", plu_code.Value.ToString("D16").Substring(0, 2).TrimEnd('0').PadLeft(1, '0'))
				);
			// For the node built above, code 2012345678901234 gives PLU_CODE 12345678901234 and
			// TYPE 2. Code 123 becomes 0000000000000123, so TYPE 00 trims to empty and PadLeft
			// turns it into 0.
			byte[] fieldno_list = FieldInfoTable.GetFieldNo();

			string field_name;
			FieldInfo reflect;
			FIELD_BASE field_obj;
			XElement field_Node;
			foreach (byte fieldno in fieldno_list)
			{
				field_name = FieldInfoTable.GetMemberName(fieldno);
				// Each table entry must name a non-public instance field declared on this class.
				reflect = this.GetType().GetField(field_name, BindingFlags.Instance | BindingFlags.NonPublic);
				field_obj = (FIELD_BASE)reflect.GetValue(this);
				// Fields left null are not written.
				if (field_obj != null)
				{
					try
					{
						field_Node = field_obj.SerializeXml();
					}
					catch (EcrFormatException ex)
					{
						// Stamps the failing field number on the exception before passing it on.
						ex._FieldNo = fieldno;
						throw ex;
					}

					record_node.Add(field_Node);
				}
			}
			return record_node;
		}

		#region
		internal
		#endregion
		override void DeserializeXml2(XElement record_node)
		{
			// plu code
			try
			{
				// Rebuilds the 16 digits: TYPE 2 pads to 20 and the attribute is padded left to 14
				// digits, so 123 becomes 00000000000123.
				XAttribute plucode_attr = new XAttribute(RECORD_ATTR,
					record_node.Element("TYPE").Value.PadRight(2, '0')
				  + record_node.Attribute(RECORD_ATTR).Value.PadLeft(14, '0'));
				plu_code.DeserializeXml(new XAttribute[] { plucode_attr });
			}
			catch (EcrFormatException ex)
			{
				// 0 marks a failure in the PLU code rather than in a numbered field.
				ex._FieldNo = 0;
				throw ex;
			}

			string SubTag;
			string FieldNo_str;
			byte FieldNo;
			FIELD_BASE field;
			foreach (XElement field_node in record_node.Elements())
			{
				SubTag = field_node.Name.ToString();
				// Only FIELDn children are fields; TYPE is skipped here because it was consumed
				// above.
				if (SubTag.StartsWith("FIELD"))
				{
					FieldNo_str = SubTag.Substring("FIELD".Length);
					// FIELD3 gives field number 3; the suffix must parse as a byte.
					FieldNo = byte.Parse(FieldNo_str);
					field = CreateAndSetFieldObj(FieldNo);
					try
					{
						field.DeserializeXml(field_node);
					}
					catch (EcrFormatException ex)
					{
						ex._FieldNo = FieldNo;
						throw ex;
					}
				}
			}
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
