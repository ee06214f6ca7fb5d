using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Packed 18-byte layout. data_type is at byte 0 and job at byte 1. start_code fills bytes 2–9
    /// and end_code bytes 10–17, in declaration order with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_StackedReportTable
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] data_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] job;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] start_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] end_code;
    }
}
