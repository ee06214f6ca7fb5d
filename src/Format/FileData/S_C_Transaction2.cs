/*
 * Fixed 9-byte layout of a 6-byte amount followed by a 3-byte quantity, one byte shorter than
 * S_C_Transaction1.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_C_Transaction2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] amount;			// コラム('DEPT' MGT)で '1'
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] quantity;
    }
}
