using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed layout of one 32-byte level array, marshalled as a single fixed-length block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PromotionTableLevel
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public Byte[] level;
    }
}
