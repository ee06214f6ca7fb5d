/*
 * Fixed 8-byte department preset layout in declaration order. It has one byte each for program and
 * tax program, then a 4-byte value for a 32-bit number, then one byte each for commission and
 * group numbers. The first two members take whole bytes here even though their comments give them
 * 3 and 5 bits.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_DeptPreset
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] program;              // 00:P/B OF                // 3:3ビット

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] program_tax;          // 01:P/T                   // 3:5ビット

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] halo;                 // 02:P/HALO                // BN:32ビット

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] commission_no;        // 03:P/HALO_COMMISSION#    // BN:8ビット

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] group_no;             // 04:P/SALES_GROUP#        // BN:8ビット
    }
}
