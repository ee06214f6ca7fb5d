/*
 * Fixed 4-byte text layout that matches the four-byte TEXT element of F_CurrencyDescriptorText.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_CurrencyDescriptorText
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] text;
    }
}
