/*
 * Packed layouts for one, two or three price slots of 4 bytes each, laid end to end without
 * padding.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluEanPriceL1_1
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price1;
    }

    /// <summary>
    /// 8 bytes: price1 at offset 0, price2 at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluEanPriceL1_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price2;
    }

    /// <summary>
    /// 12 bytes: price1 at 0, price2 at 4, price3 at 8; each layout extends the previous one by one
    /// slot.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluEanPriceL1_3
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price3;
    }
}
