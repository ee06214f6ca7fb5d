using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    /// <summary>
    /// Packed layout holding one 5-byte code array, marshalled as a single block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PressCode
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] code;
    }
}
