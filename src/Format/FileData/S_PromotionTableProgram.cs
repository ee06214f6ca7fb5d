using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed 81-byte layout: an 80-byte object_item array, then a one-byte type at offset 80,
    /// without padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PromotionTableProgram
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public Byte[] object_item;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] type;
    }
}
