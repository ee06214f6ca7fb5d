/*
 * Describes a table of 117 two-byte key codes followed by a two-byte terminator. The XML side
 * exposes both, and StructType binds them to a 236-byte packed struct.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_FreeKey : TABLE_BASE
    {
        /// <summary>
        /// 117 entries × 2 bytes = 234 bytes, matching keycode's SizeConst. ArrayValueLen and
        /// SIZE_117 state the same count and must change together.
        /// </summary>
        [XmlElement("KEY_CODE", typeof(V_C_ARRAY_B<V_C_BN<SIZE_2>, Byte[], SIZE_117>))]
        [ArrayValueLen(117)]
        public V_C_ARRAY_B<V_C_BN<SIZE_2>, Byte[], SIZE_117>[] keycode;
        [XmlElement("TERMINATOR", typeof(V_C_BN<SIZE_2>))]
        public V_C_BN<SIZE_2> terminator;
        protected override Type StructType
        {
            get { return typeof(S_FreeKey); }
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_FreeKey
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 234)]
        public Byte[] keycode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] terminator;
    }
}
