using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed 225-byte layout: a 224-byte plu_code array, then a one-byte next_link_table at offset
    /// 224, with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_CondimentPluPresetTiedPlu
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 224)]
        public Byte[] plu_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] next_link_table;
    }
}
