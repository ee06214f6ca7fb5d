using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    /// <summary>
    /// Describes a table holding a single 5-byte retailers number. The XML element and the packed
    /// struct use the same 5-byte width.
    /// </summary>
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_VmpId : TABLE_BASE
    {
        [XmlElement("RETAILERS_NUMBER", typeof(V_C_P5))]
        public V_C_P5 retailersnumber;
        protected override Type StructType
        {
            get { return typeof(S_VmpId); }
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_VmpId
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Byte[] retailersnumber;
    }
}
