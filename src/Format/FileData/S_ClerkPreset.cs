/*
 * Fixed 4-byte clerk preset layout: a 16-bit secret code, then a 16-bit program value, each held
 * as two raw bytes inline in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_ClerkPreset
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] secret_code;          // 00:P/SECRET_CODE         // BN:16ビット

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] program;              // 01:P/B OF                // BN:16ビット
    }
}
