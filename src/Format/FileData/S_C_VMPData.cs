/*
 * Fixed layout marshalled member by member in declaration order. It holds a 13-byte code, a 5-byte
 * add-on, a 10-byte retailer number and a 6-byte receipt number. A date follows, split into a
 * 2-byte day, a 2-byte month and a 4-byte year, then a 6-byte time and a 3-byte quantity.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_C_VMPData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
        public Byte[] ean_press_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] add_on_code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public Byte[] retailers_number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] receipt_number;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] day;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] month;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] year;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] time;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] qty;
        /// <summary>
        /// The two single-byte trailers close the layout, so the total is 51 data bytes plus these
        /// 2, or 53.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] fixed_cr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] fixed_lf;
    }
}
