/*
 * XML field with one text value of SIZE_16, written under the element TEXT, with
 * S_CondimentPluText as its StructType.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace EcrDataCtrl.Format.FileData
{
	[XmlRoot(ElementName = "FIELD")]
	public class F_CondimentPluText : FIELD_BASE
	{
		[XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_16>))]
		public V_C_X<SIZE_16> text;

		#region
		protected
		#endregion
		override Type StructType
		{
			get { return typeof(S_CondimentPluText); }
		}
	}
}
