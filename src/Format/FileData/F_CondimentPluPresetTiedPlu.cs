/*
 * XML field holding an array of 28 ulong-valued PLU_CODE entries, its length set by
 * ArrayValueLen(28), and a NEXT_LINK_TABLE value. S_CondimentPluPresetTiedPlu is given as its
 * StructType.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	[XmlRoot(ElementName = "FIELD")]
	public class F_CondimentPluPresetTiedPlu : FIELD_BASE
	{
		[XmlElement(ElementName = "PLU_CODE", Type = typeof(V_C_ARRAY_B<V_C_P8, ulong, SIZE_28>))]
		[ArrayValueLen(28)]
		public V_C_ARRAY_B<V_C_P8, ulong, SIZE_28>[] plu_code;
		[XmlElement(ElementName = "NEXT_LINK_TABLE", Type = typeof(V_C_P1))]
		public V_C_P1 next_link_table;

		#region
		protected
		#endregion
		override Type StructType
		{
			get { return typeof(S_CondimentPluPresetTiedPlu); }
		}
	}
}
