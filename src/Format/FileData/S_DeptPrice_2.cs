/*
 * Same 4-byte unit price layout as S_DeptPrice: one inline four-byte array.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    internal struct S_DeptPrice_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price;                // 00:P/UNIT PRICE          // BN:32ビット
    }
}
