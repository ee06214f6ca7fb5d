/*
 * Fixed 4-byte layout: a 2-byte secret code followed by a 2-byte program value, inline in
 * declaration order.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_C_ManPreset
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] secret_code;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] program;
    }
}
