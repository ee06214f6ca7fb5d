/*
 * Fixed 51-byte layout for marshalling: one leading dummy byte followed by a 50-byte key array.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
	#pragma warning disable 0649	// フィールドへの代入が無い事に対する警告を非表示

    internal struct S_AutoKeyTablePreset1
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] dummy;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public Byte[] key;
    }
}
