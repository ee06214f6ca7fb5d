/*
 * Fixed 4-byte unit price layout: a 32-bit binary value kept as four raw bytes for marshalling.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_DeptPrice
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] price;                // 00:P/UNIT PRICE          // BN:32ビット
    }
}
