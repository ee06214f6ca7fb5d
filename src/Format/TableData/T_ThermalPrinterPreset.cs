/*
 * Describes a 5-byte printer preset table. Three middle bytes appear in XML, and one of them goes
 * through an enum wrapper that packs its state into a single byte. StructType supplies the packed
 * layout used for the binary form.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_ThermalPrinterPreset : TABLE_BASE
    {
        [XmlElement("LIGHT_SHADE", typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> light_shade;
        [XmlElement("FOOTER_GRAPHIC_LOGO_PRINT", typeof(TV_ThermalPrinterPreset_logo_print))]
        public TV_ThermalPrinterPreset_logo_print logo_print;
        [XmlElement("DIFFER_ST_FEED", typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> differ_st_feed;
        protected override Type StructType
        {
            get { return typeof(S_ThermalPrinterPreset); }
        }
    }

    /// <summary>
    /// dammy and dammy2 occupy bytes 0 and 4 and have no counterpart in T_ThermalPrinterPreset, so
    /// XML never carries them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    internal struct S_ThermalPrinterPreset
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] dammy;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] light_shade;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] logo_print;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] differ_st_feed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Byte[] dammy2;
    }

    public class TV_ThermalPrinterPreset_logo_print : V_C_ENUM_BASE<StateEd>
    {
        /// <summary>
        /// Only data[0] is read; later bytes are ignored, and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            Byte bits = data[0];
            _innner.setBitData(bits, 0, 1);
        }
        internal override byte[] getBinary()
        {
            // The result is always one byte long. Because it starts at zero, any bits that
            // getBitData does not return come out cleared.
            Byte[] bytes = new Byte[1];
            Byte bits = 0;
            bits |= _innner.getBitData(0, 1);
            bytes[0] = bits;
            return bytes;
        }
    }
}
