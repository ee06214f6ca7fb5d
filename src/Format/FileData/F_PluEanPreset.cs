/*
 * Maps a PLU/EAN preset FIELD element, holding a DEPARTMENT number and a PROGRAM value, to the
 * S_PluEanPreset struct type. Each program class is one byte that packs a single enum into part of
 * that byte. FV_PluEanPreset_pgm keeps the amount entry type in bits 0 and 1. FV_PluEanPreset_pgm2
 * keeps a sign in bit 7.
 */
using System;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    [XmlRoot(ElementName = "FIELD")]
    public class F_PluEanPreset : FIELD_BASE
    {
        [XmlElement(ElementName = "DEPARTMENT", Type = typeof(V_C_P1))]
        public V_C_P1 dept_no;
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_PluEanPreset_pgm))]
        public FV_PluEanPreset_pgm program;

        protected override Type StructType
        {
            get { return typeof(S_PluEanPreset); }
        }
    }


    public class FV_PluEanPreset_pgm : EcrBinaryIO, IValueClass
    {
        [XmlElement(ElementName = "ENTRY_TYPE", Type = typeof(V_C_enum<AmountEntryType>))]
        public V_C_enum<AmountEntryType> amount_entry_type;

        internal override void setBinary(byte[] data)
        {
            byte bin = data[0];

            // Shift 0 with length 2 reads the two lowest bits of data[0]; higher bits and any
            // further bytes are not read.
            this.amount_entry_type.setBitData(bin, 0, 2);
        }

        internal override byte[] getBinary()
        {
            byte bin = 0;
            // Starting from 0 means the byte holds only what getBitData returns for shift 0 and
            // length 2.
            bin |= this.amount_entry_type.getBitData(0, 2);

            return new byte[] { bin };
        }

        internal override int Size
        {
            get { return 1; }
        }
    }
    public class FV_PluEanPreset_pgm2 : EcrBinaryIO, IValueClass
    {
        [XmlElement(ElementName = "SIGN", Type = typeof(V_C_enum<Sign>))]
        public V_C_enum<Sign> sign;

        internal override void setBinary(byte[] data)
        {
            byte bin = data[0];

            // Shift 7 with length 1 reads only the top bit of data[0].
            this.sign.setBitData(bin, 7, 1);
        }

        internal override byte[] getBinary()
        {
            byte bin = 0;
            // The sign is placed back in bit 7 of a byte that starts at 0.
            bin |= this.sign.getBitData(7, 1);

            return new byte[] { bin };
        }

        internal override int Size
        {
            get { return 1; }
        }
    }
}
