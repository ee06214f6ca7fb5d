using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{    
    /// <summary>
    /// Packed layout reserving five bytes in one fixed-length array; nothing here gives them
    /// meaning.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_ClerkDummy
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] Dummy;
    }
}
