using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
    /// <summary>
    /// Packed 8-byte layout: a 4-byte start_code at offset 0, then a 4-byte end_code at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_GluAutogenerateRangePreset
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] start_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] end_code;
    }
}
