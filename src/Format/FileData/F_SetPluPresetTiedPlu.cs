/*
 * Describes a field holding five 8-byte codes. XML exposes them as an array, and binary form is
 * one 40-byte block.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.FileData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_SetPluPresetTiedPlu
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Byte[] plu_ean_code;
    }
    [XmlRoot(ElementName = "FIELD")]
    public class F_SetPluPresetTiedPlu : FIELD_BASE
    {
        /// <summary>
        /// Five entries of 8 bytes each give 5 × 8 = 40 bytes, matching SizeConst 40 in
        /// S_SetPluPresetTiedPlu.
        /// </summary>
        [XmlElement("PLU_EAN_CODE", typeof(V_C_ARRAY_B<V_C_P8, UInt64, SIZE_5>))]
        [ArrayValueLen(5)]
        public V_C_ARRAY_B<V_C_P8, UInt64, SIZE_5>[] plu_ean_code;
        protected override Type StructType
        {
            get { return typeof(S_SetPluPresetTiedPlu); }
        }
    }
}
