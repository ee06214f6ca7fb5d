/*
 * Packed binary layout made of one 200-byte array, marshalled as a single fixed-length block.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_AutoKeyTablePreset2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public Byte[] item_code;
    }
}
