/*
 * Declares packed layouts for one, two or three consecutive 4-byte prices, which take 4, 8 and 12
 * bytes. It also declares a field class that exposes one PRICE1 element under FIELD3 and binds to
 * the one-price layout through StructType.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluEanPrice_2_1
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price1;
    }
    /// <summary>
    /// Pack = 1 leaves no padding, so price2 starts at byte 4 and the struct is 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluEanPrice_2_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price2;
    }
    /// <summary>
    /// 12 bytes in all: price1 at offset 0, price2 at 4, price3 at 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluEanPrice_2_3
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price3;
    }
    [XmlRoot("FIELD3")]
    public class F_PluEanPrice_2_1 : FIELD_BASE
    {
        [XmlElement("PRICE1", typeof(V_C_P4))]
        public V_C_P4 price1;
        protected override Type StructType
        {
            get { return typeof(S_PluEanPrice_2_1); }
        }
    }
}
