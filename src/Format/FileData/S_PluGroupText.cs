using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed layout of a single 12-byte text array, fixed in length by SizeConst.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluGroupText
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Byte[] text;
    }
}
