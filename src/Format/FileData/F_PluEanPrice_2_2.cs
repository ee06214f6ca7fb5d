/*
 * Price field with two V_C_P4 values. Its root element is FIELD3, which the PLU/EAN records parse
 * back to field number 3, and S_PluEanPrice_2_2 is its StructType.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	[XmlRoot(ElementName = "FIELD3")]
	public class F_PluEanPrice_2_2 : FIELD_BASE
	{
		[XmlElement(ElementName = "PRICE1", Type = typeof(V_C_P4))]
		public V_C_P4 price1;
		[XmlElement(ElementName = "PRICE2", Type = typeof(V_C_P4))]
		public V_C_P4 price2;

		#region
		protected
		#endregion
		override Type StructType
		{
			get { return typeof(S_PluEanPrice_2_2); }
		}
	}
}
