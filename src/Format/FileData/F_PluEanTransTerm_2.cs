/*
 * Describes a 10-byte transaction field under FIELD9. Its XML exposes AMOUNT and QTY elements, and
 * its binary form is the packed struct that StructType returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// Declaration order is byte order: amount fills bytes 0–5 and quantity bytes 6–9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_PluEanTransTerm_2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Byte[] amount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] quantity;
    }
    [XmlRoot(ElementName = "FIELD9")]
    public class F_PluEanTransTerm_2 : FIELD_BASE
    {
        [XmlElement(ElementName = "AMOUNT", Type = typeof(V_C_PS6))]
        public V_C_PS6 amount;

        [XmlElement(ElementName = "QTY", Type = typeof(V_C_PS4))]
        public V_C_PS4 quantity;

        protected override Type StructType
        {
            get { return typeof(S_PluEanTransTerm_2); }
        }
    }
}
