using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed layout of one 80-byte plu_ean_code array, marshalled as a single fixed-length block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_LinkPluTiedPlu
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public Byte[] plu_ean_code;
    }
}
