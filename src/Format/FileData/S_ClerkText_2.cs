/*
 * Fixed 16-byte clerk name block, marshalled inline as one byte array.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    internal struct S_ClerkText_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Byte[] name;
    }
}
