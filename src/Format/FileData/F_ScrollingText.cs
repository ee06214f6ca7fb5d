/*
 * Describes a 64-byte text field. The XML TEXT element is sized by SIZE_64, and StructType binds
 * it to a packed struct holding one 64-byte array.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_ScrollingText
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public Byte[] text;
    }

    [XmlRoot(ElementName = "FIELD")]
    public class F_ScrollingText : FIELD_BASE
    {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_64>))]
        public V_C_X<SIZE_64> text;
        protected override Type StructType
        {
            get { return typeof(S_ScrollingText); }
        }
    }
}
