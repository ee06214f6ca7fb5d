/*
 * Identical 8-byte layout to S_DeptPreset: program, tax program, a 32-bit value kept as four
 * bytes, then commission number and group number. Each array sits inline in declaration order, so
 * the marshalled size is 1+1+4+1+1 bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    internal struct S_DeptPreset_2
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
