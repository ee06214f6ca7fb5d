/*
 * Fixed 10-byte layout: a 6-byte amount followed by a 4-byte quantity, inline in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    internal struct S_DeptTransDaily_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] amount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] quantity;
    }
}
