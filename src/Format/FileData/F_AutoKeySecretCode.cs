/*
 * Describes a two-byte secret code field. The public class gives its XML shape under a FIELD
 * element, and StructType points to the packed struct whose single 2-byte array fixes its binary
 * layout.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName="FIELD")]
    public class F_AutoKeySecretCode : FIELD_BASE
    {
        [XmlElement("Secret_Code", typeof(V_C_P2))]
        public V_C_P2 Secret_code;
        protected override Type StructType
        {
            get { return typeof(S_AutoKeySecretCode); }
        }
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_AutoKeySecretCode
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] Secret_code;
    }
}
