/*
 * Same 4-byte layout as S_ClerkPreset: a two-byte secret code, then a two-byte program value,
 * inline in declaration order.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    internal struct S_ClerkPreset_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] secret_code;          // 00:P/SECRET_CODE         // BN:16ビット

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] program;              // 01:P/B OF                // BN:16ビット
    }
}
