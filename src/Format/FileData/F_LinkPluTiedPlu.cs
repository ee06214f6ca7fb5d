/*
 * XML field holding ten ulong-valued PLU_EAN_CODE entries, the count set by ArrayValueLen(10),
 * with S_LinkPluTiedPlu as its StructType.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	[XmlRoot(ElementName = "FIELD")]
	public class F_LinkPluTiedPlu : FIELD_BASE
	{
		[ArrayValueLen(10)]
		[XmlElement(ElementName = "PLU_EAN_CODE", Type = typeof(V_C_ARRAY_B<V_C_P8, ulong, SIZE_10>))]
		public V_C_ARRAY_B<V_C_P8, ulong, SIZE_10>[] plu_ean_code;

		#region
		protected
		#endregion
		override Type StructType
		{
			get { return typeof(S_LinkPluTiedPlu); }
		}
	}
}
