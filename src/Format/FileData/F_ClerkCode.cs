/*
 * Describes a two-byte clerk code field. The class supplies the CLERK_CODE XML element, and
 * StructType names the packed struct that holds the same two bytes as one fixed-length array.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName="FIELD")]
    public class F_ClerkCode : FIELD_BASE
    {
        [XmlElement("CLERK_CODE", typeof(V_C_P2))]
        public V_C_P2 Clerk_code;
        protected override Type StructType
        {
            get { return typeof(S_ClerkCode); }
        }
    }
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_ClerkCode
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] Clerkt_code;
    }
}
