using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed layout holding one 12-byte direct_key array, marshalled as a single fixed-length
    /// block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_DirectKeyTablePreset
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Byte[] direct_key;
    }
}
