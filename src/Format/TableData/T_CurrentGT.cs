/*
 * Maps a TABLE element holding a GT array of PS7 values marked ArrayValueLen(10), and links it to
 * S_CurrentGT through StructType.
 */
using System;
using System.Xml.Serialization;


namespace EcrDataCtrl.Format.TableData{
	[XmlRoot(ElementName="TABLE")]
	public sealed class T_CurrentGT : TABLE_BASE
	{
		 [XmlElement(ElementName="GT" ,Type=typeof(V_C_ARRAY_E<V_C_PS7, long, TableDataEnum.AryIdGt>))][ArrayValueLen(10)]		public V_C_ARRAY_E<V_C_PS7, long, TableDataEnum.AryIdGt>[] gt;

		protected override Type StructType
		{
			get
			{
				return typeof(S_CurrentGT);
			}
		}
	}
}
