/*
 * Fixed 58-byte layout for marshalling: a 2-byte code followed by 56 bytes of data, in that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_C_ItemBuffer
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] code;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 56)]
        public Byte[] data;
    }
}
