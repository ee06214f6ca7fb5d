/*
 * Describes a 12-byte text field. The XML side wraps a size-typed text value, and the binary side
 * is a packed struct with one 12-byte array.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PromotionTableText
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Byte[] text;
    }

    [XmlRoot(ElementName = "FIELD")]
    public class F_PromotionTableText : FIELD_BASE
    {
        /// <summary>
        /// SIZE_12 matches the 12-byte array in S_PromotionTableText; change both together.
        /// </summary>
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_12>))]
        public V_C_X<SIZE_12> text;
        protected override Type StructType
        {
            get { return typeof(S_PromotionTableText); }
        }
    }
}
