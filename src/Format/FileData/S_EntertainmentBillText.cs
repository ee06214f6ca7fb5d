using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed layout of a single 30-byte text array, fixed in length by SizeConst when marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_EntertainmentBillText
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Byte[] text;
    }
}
