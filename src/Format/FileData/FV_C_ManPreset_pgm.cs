/*
 * Five manager-function field classes each turn a fixed block of bytes into typed member values
 * and back. setBinary unpacks the given bytes into the members, getBinary packs the current member
 * values into a new array, and Size gives the byte count that both use. Fields 1, 2, 3 and 5 pass
 * each bit range to setBitData/getBitData with a bit position and a width, as the loops over bit
 * index i show. Field 4 splits one byte into two four-bit values itself. The member objects and
 * arrays must already exist before either call, because the methods only index into them.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>マネージャーファンクションフィールド1</summary>
    [Serializable()]
    public class FV_C_ManPreset_pgm1 : EcrBinaryIO, IValueClass
    {
        //
        //MEMBERS
        //
        [XmlElement(ElementName = "INDIVIDUAL_CLEERK_Z_REPORT_IN_OP_XZ")]
        public V_C_enum<State> individual_clerk_z_report_in_op_x_z;
        [XmlElement(ElementName = "DRAWER_NUMBER")]
        public V_C_enum<DrawerNo> drawer_no;


        internal override void setBinary(byte[] data)
        {
            // Only data[0] is read, and only bit 4 and bits 0–1 are decoded; the other bits are
            // ignored.
            byte tmp = data[0];
            individual_clerk_z_report_in_op_x_z.setBitData(tmp, 4, 1);
            // Two bits starting at bit 0, so the drawer number is held as one of four raw values,
            // 0 to 3.
            drawer_no.setBitData(tmp, 0, 2);
        }

        internal override byte[] getBinary()
        {
            // Starting from zero leaves the unused bits 2, 3 and 5–7 at 0. Each getBitData result
            // is ORed in without a further shift, so it must come back already in its bit
            // position.
            byte tmp = 0;
            tmp |= individual_clerk_z_report_in_op_x_z.getBitData(4, 1);
            tmp |= drawer_no.getBitData(0, 2);
            return new byte[] { tmp };
        }


        /// <summary>
        /// One byte, matching the single byte that setBinary reads and getBinary returns.
        /// </summary>
        internal override int Size
        {
            get { return 1; }
        }
    }




    /// <summary>マネージャーファンクションフィールド2</summary>
    [Serializable()]
    public class FV_C_ManPreset_pgm2 : EcrBinaryIO, IValueClass
    {
        //
        //MEMBERS
        //
        [XmlElement(ElementName = "GC_COPY")]
        public V_C_enum<State> gc_copy;
        [XmlElement(ElementName = "VAT_SHIFT_EXECUTION")]
        public V_C_enum<Answer> vat_shift_execution;


        internal override void setBinary(byte[] data)
        {
            // Bits 4 and 3 of the one byte are decoded; every other bit is ignored.
            byte tmp = data[0];
            gc_copy.setBitData(tmp, 4, 1);
            vat_shift_execution.setBitData(tmp, 3, 1);
        }

        internal override byte[] getBinary()
        {
            // The two results occupy different bits, so ORing them into a zeroed byte cannot mix
            // them.
            byte tmp = 0;
            tmp |= gc_copy.getBitData(4, 1);
            tmp |= vat_shift_execution.getBitData(3, 1);
            return new byte[] { tmp };
        }

        internal override int Size
        {
            get { return 1; }
        }
    }




    /// <summary>マネージャーファンクションフィールド3</summary>
    [Serializable()]
    public class FV_C_ManPreset_pgm3 : EcrBinaryIO, IValueClass
    {
        //
        //SUB-CLASSES
        //
        [Serializable()]
        public class pgm3_mode : V_C_enum<State>, IXmlSerializable, IArrayValueClass<AryIdMode>
        {
            /// <summary>
            /// Returning null is allowed for IXmlSerializable and means no schema is offered.
            /// </summary>
            public XmlSchema GetSchema()
            {
                return null;
            }

            /// <summary>
            /// The id attribute is read while the reader is still on the element start, before
            /// base.ReadXml handles the element's value.
            /// </summary>
            public void ReadXml(XmlReader reader)
            {
                this.id = (AryIdMode)EnumConv.ToEnum<AryIdMode>(reader.GetAttribute("id"));

                base.ReadXml(reader);
            }

            /// <summary>
            /// The attribute must be written before base.WriteXml writes any content, because an
            /// XmlWriter accepts attributes only before content.
            /// </summary>
            public void WriteXml(XmlWriter writer)
            {
                writer.WriteAttributeString("id", EnumConv.ToString<AryIdMode>(this.id));

                base.WriteXml(writer);
            }


            /// <summary>
            /// Tells the XML entries of the mode array apart; it plays no part in the binary bits.
            /// </summary>
            public AryIdMode id
            {
                get;
                set;
            }
        }


        //
        //MEMBERS
        //
        [XmlElement(ElementName = "MODE")]//b0
        [ArrayValueLen(9)]
        public pgm3_mode[] mode;


        internal override void setBinary(byte[] data)
        {
            // Nine entries span two bytes. Entries 0–7 come from bits 0–7 of data[0], and entry 8
            // comes from bit 0 of data[1] (i = 8 gives 8 − 8 = 0).
            for(int i = 0; i < mode.Length; i++)
            {
                if(i < 8)
                {
                    mode[i].setBitData(data[0], i, 1);
                }
                else
                {
                    mode[i].setBitData(data[1], i - 8, 1);
                }
            }
        }

        internal override byte[] getBinary()
        {
            // The buffer starts at zero, so with nine entries bits 1–7 of data[1] are written as
            // 0.
            byte[] data = new byte[2];
            Array.Clear(data, 0, data.Length);

            for(int i = 0; i < mode.Length; i++)
            {
                if(i < 8)
                {
                    data[0] |= mode[i].getBitData(i, 1);
                }
                else
                {
                    data[1] |= mode[i].getBitData(i - 8, 1);
                }
            }
            return data;
        }


        /// <summary>
        /// Two bytes, because the ninth entry spills into a second byte.
        /// </summary>
        internal override int Size
        {
            get { return 2; }
        }
    }




    /// <summary>マネージャーファンクションフィールド4</summary>
    [Serializable()]
    public class FV_C_ManPreset_pgm4 : EcrBinaryIO, IValueClass
    {
        //
        //SUB-CLASSES
        //
        [Serializable()]
        public class pgm4_range : IArrayValueClass<AryIdEdge>
        {
            //
            //MEMBERS
            //
            [XmlAttribute(AttributeName = "id")]
            public AryIdEdge id
            {
                get;
                set;
            }

            [XmlText]
            public byte value
            {
                get { return this._value; }
                set
                {
                    // Each value fills one four-bit half of a byte, so only 0–15 fit. setBinary
                    // already masks to four bits, so this check only rejects larger values set by
                    // other means, such as XML input.
                    if(value > 15) {
                        throw new OverflowException();
                    }
                    this._value = value;
                }
            }
            private byte _value;
        }


        //
        //MEMBERS
        //
        [XmlElement(ElementName = "PRICE_LEVEL")]
        [ArrayValueLen(2)]
        public pgm4_range[] range;


        internal override void setBinary(byte[] data)
        {
            byte tmp = data[0];
            // The low nibble goes to range[0] and the high nibble to range[1]. For example, 0x3A
            // gives range[0] = 10 and range[1] = 3.
            range[0].value = (byte)(tmp & 0x0f);
            range[1].value = (byte)(tmp >> 4);
        }

        internal override byte[] getBinary()
        {
            byte tmp = 0;
            // This reverses setBinary. With range[1] = 3 and range[0] = 10, the result is 0x30 |
            // 0x0A = 0x3A.
            tmp |= (byte)(range[1].value << 4);
            tmp |= (byte)(range[0].value & 0x0f);
            return new byte[] { tmp };
        }


        /// <summary>
        /// One byte holds both four-bit values.
        /// </summary>
        internal override int Size
        {
            get { return 1; }
        }
    }


    /// <summary>マネージャーファンクションフィールド5</summary>
    [Serializable()]
    public class FV_C_ManPreset_pgm5 : EcrBinaryIO, IValueClass
    {
        //
        //SUB-CLASSES
        //
        [Serializable()]
        public class pgm_autokey : V_C_enum<State>, IXmlSerializable, IArrayValueClass<AryIdMode>
        {
            public XmlSchema GetSchema()
            {
                return null;
            }

            public void ReadXml(XmlReader reader)
            {
                this.id = (AryIdMode)EnumConv.ToEnum<AryIdMode>(reader.GetAttribute("id"));
                base.ReadXml(reader);
            }

            public void WriteXml(XmlWriter writer)
            {
                writer.WriteAttributeString("id", EnumConv.ToString<AryIdMode>(this.id));
                base.WriteXml(writer);
            }


            public AryIdMode id
            {
                get;
                set;
            }
        }


        //
        //MEMBERS
        //
        [XmlElement(ElementName = "AUTOKEY")]//b0
        [ArrayValueLen(9)]
        public pgm_autokey[] autokey;


        /// <summary>
        /// Same layout as field 3: entries 0–7 come from bits 0–7 of data[0], and entry 8 comes
        /// from bit 0 of data[1].
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            for(int i = 0; i < autokey.Length; i++)
            {
                if(i < 8)
                {
                    autokey[i].setBitData(data[0], i, 1);
                }
                else
                {
                    autokey[i].setBitData(data[1], i - 8, 1);
                }
            }
        }

        internal override byte[] getBinary()
        {
            // The zeroed buffer keeps the bits of data[1] that no entry uses at 0.
            byte[] data = new byte[2];
            Array.Clear(data, 0, data.Length);

            for(int i = 0; i < autokey.Length; i++)
            {
                if(i < 8)
                {
                    data[0] |= autokey[i].getBitData(i, 1);
                }
                else
                {
                    data[1] |= autokey[i].getBitData(i - 8, 1);
                }
            }
            return data;
        }


        /// <summary>
        /// Two bytes, because the ninth autokey bit spills into a second byte.
        /// </summary>
        internal override int Size
        {
            get { return 2; }
        }
    }
}
