/*
 * Describes the binary layouts of function lists (discounts, exchange rates, miscellaneous amounts
 * and media) and converts each between raw bytes and XML-serialisable value objects. Most list
 * classes name a sequential, one-byte-packed struct whose byte-array sizes fix the layout. Their
 * element classes split flag bytes into single bit values on read and OR them back on write.
 * Element classes without a struct override setBinary, getBinary and Size to slice the bytes by
 * hand. The misc list is filled from two separate buffers: a high part holding RA and PO, and a
 * low part holding CID.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using EcrDataCtrl.Format.FileData;
using EcrDataCtrl.Format.TableDataEnum;
using EcrDataCtrl;
namespace EcrDataCtrl.Format.TableData
{
    public class TV_Function_discount_list : StructuralValueBase
    {

        /// <summary>
        /// One discount entry of 10 bytes, matching the 4+4+1+1 bytes of S_discount.
        /// </summary>
        public class f_discount : V_C_ARRAY_B2<SIZE_1>
        {
            [XmlElement(ElementName = "AMOUNT", Type = typeof(V_C_P4))]
            public V_C_P4 amount;

            [XmlElement(ElementName = "HALO", Type = typeof(V_C_P4))]
            public V_C_P4 halo;

            [XmlElement(ElementName = "SIGN", Type = typeof(V_C_enum<FuncSign>))]
            public V_C_enum<FuncSign> sign;

            [XmlElement(ElementName = "ITEM", Type = typeof(V_C_enum<StateEd>))]
            public V_C_enum<StateEd> item;

            [XmlElement(ElementName = "SUBTOTAL", Type = typeof(V_C_enum<StateEd>))]
            public V_C_enum<StateEd> subtotal;

            [XmlElement(ElementName = "TAXABLE1", Type = typeof(V_C_enum<AnswerNy>))]
            public V_C_enum<AnswerNy> taxable1;

            [XmlElement(ElementName = "TAXABLE2", Type = typeof(V_C_enum<AnswerNy>))]
            public V_C_enum<AnswerNy> taxable2;

            [XmlElement(ElementName = "TAXABLE3", Type = typeof(V_C_enum<AnswerNy>))]
            public V_C_enum<AnswerNy> taxable3;

            [XmlElement(ElementName = "TAXABLE4", Type = typeof(V_C_enum<AnswerNy>))]
            public V_C_enum<AnswerNy> taxable4;

            protected override Type StructType
            {
                get { return typeof(S_discount); }
            }

            /// <summary>
            /// Two 4-byte amounts followed by two flag bytes. pgm carries subtotal, item and sign,
            /// and pgm2 carries the four taxable flags.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
            private struct S_discount
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public Byte[] amount;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public Byte[] halo;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public Byte[] pgm;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public Byte[] pgm2;
            }

            protected override void setStructData(object struct_data)
            {
                // The base call handles the struct first. The lines below then unpack single bits:
                // subtotal from bit 0, item from bit 1 and sign from bit 7 of pgm, and taxable1 to
                // taxable4 from bits 0 to 3 of pgm2.
                base.setStructData(struct_data);

                S_discount st = (S_discount)struct_data;

                subtotal.setBitData(st.pgm[0], 0, 1);
                item.setBitData(st.pgm[0], 1, 1);
                sign.setBitData(st.pgm[0], 7, 1);

                taxable1.setBitData(st.pgm2[0], 0, 1);
                taxable2.setBitData(st.pgm2[0], 1, 1);
                taxable3.setBitData(st.pgm2[0], 2, 1);
                taxable4.setBitData(st.pgm2[0], 3, 1);
            }

            protected override object getStructData()
            {
                // Flags are ORed into the pgm bytes returned by the base call, so each flag must
                // use the same bit position as on read. Bits 2 to 6 of pgm and bits 4 to 7 of pgm2
                // keep whatever the base call put there.
                S_discount st = (S_discount)base.getStructData();

                st.pgm[0] |= subtotal.getBitData(0, 1);
                st.pgm[0] |= item.getBitData(1, 1);
                st.pgm[0] |= sign.getBitData(7, 1);

                st.pgm2[0] |= taxable1.getBitData(0, 1);
                st.pgm2[0] |= taxable2.getBitData(1, 1);
                st.pgm2[0] |= taxable3.getBitData(2, 1);
                st.pgm2[0] |= taxable4.getBitData(3, 1);
                return st;
            }
        }

        /// <summary>
        /// The list buffer holds one 10-byte discount entry, agreeing with the ArrayValueLen(1) on
        /// discount.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        private struct S_discount_list
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public Byte[] discount;
        }

        protected override Type StructType
        {
            get { return typeof(S_discount_list); }
        }


        [XmlElement(ElementName = "DISCOUNT", Type = typeof(f_discount))]
        [ArrayValueLen(1)]
        public f_discount[] discount;
    }


    public class TV_Function_exchange_list : StructuralValueBase
    {
        /// <summary>
        /// Each exchange entry is 7 bytes: a 5-byte rate, a 1-byte tab and a flag byte whose bit 0
        /// holds entry.
        /// </summary>
        public class f_exchange : V_C_ARRAY_B2<SIZE_2>
        {
            [XmlElement(ElementName = "RATE", Type = typeof(V_C_P5))]
            public V_C_P5 rate;

            [XmlElement(ElementName = "TAB", Type = typeof(V_C_BN<SIZE_1>))]
            public V_C_BN<SIZE_1> tab;

            [XmlElement(ElementName = "ENTRY", Type = typeof(V_C_enum<StateEd>))]
            public V_C_enum<StateEd> entry;

            protected override Type StructType
            {
                get { return typeof(S_exchange); }
            }

            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
            private struct S_exchange
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public Byte[] rate;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public Byte[] tab;

                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public Byte[] pgm;
            }

            protected override void setStructData(object struct_data)
            {
                base.setStructData(struct_data);

                S_exchange st = (S_exchange)struct_data;

                entry.setBitData(st.pgm[0], 0, 1);
            }

            protected override object getStructData()
            {
                // Only bit 0 of pgm is ORed from entry; the other bits stay as the base call
                // produced them.
                S_exchange st = (S_exchange)base.getStructData();

                st.pgm[0] |= entry.getBitData(0, 1);
                return st;
            }
        }

        /// <summary>
        /// 14 bytes is two 7-byte S_exchange entries, matching the ArrayValueLen(2) on exchange.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        private struct S_exchange_list
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public Byte[] exchange;
        }

        [ArrayValueLen(2)]
        [XmlElement(ElementName = "EXCHANGE", Type = typeof(f_exchange))]
        public f_exchange[] exchange;

        protected override Type StructType
        {
            get { return typeof(S_exchange_list); }
        }
    }

    /// <summary>
    /// Tax entry with no struct: reading, writing and size all pass straight through to its single
    /// halo value.
    /// </summary>
    public class f_tax : V_C_ARRAY_B<SIZE_1>
    {
        [XmlElement(ElementName = "HALO")]
        public V_C_P4 halo;

        override internal void setBinary(Byte[] data)
        {
            halo.setBinary(data);
        }
        override internal Byte[] getBinary()
        {
            return halo.getBinary();
        }

        override internal int Size
        {
            get { return halo.Size; }
        }
    }



    /// <summary>
    /// レイアウトが名称毎に異なるため特殊な形になっています。
    /// </summary>
    public class TV_Function_misc_list : IValueClass
    {
        /// <summary>
        /// RA and PO entries share this type. Like f_tax, it hands its bytes straight to halo, but
        /// here halo is a V_C_P5.
        /// </summary>
        public class f_ra_po : V_C_ARRAY_B<SIZE_1>
        {
            [XmlElement(ElementName = "HALO")]
            public V_C_P5 halo;

            override internal void setBinary(Byte[] data)
            {
                halo.setBinary(data);
            }
            override internal Byte[] getBinary()
            {
                return halo.getBinary();
            }

            override internal int Size
            {
                get { return halo.Size; }
            }
        }

        /// <summary>
        /// ra and po each hold one element, which setBinaryH and getBinaryH index as [0], so both
        /// arrays must be populated before either method is called.
        /// </summary>
        [XmlElement(ElementName = "RA", Type = typeof(f_ra_po))]
        [ArrayValueLen(1)]
        public f_ra_po[] ra;

        [ArrayValueLen(1)]
        [XmlElement(ElementName = "PO", Type = typeof(f_ra_po))]
        public f_ra_po[] po;

        //--High部のみ---------

        internal void setBinaryH(byte[] data)
        {
            // Bytes 0 to 4 of the high part go to RA and bytes 5 to 9 go to PO, so data needs at
            // least 10 bytes. Each entry receives its own fresh 5-byte copy.
            byte[] temp = new byte[5];
            Array.Copy(data, 0, temp, 0, 5);
            ra[0].setBinary(temp);
            temp = new byte[5];
            Array.Copy(data, 5, temp, 0, 5);
            po[0].setBinary(temp);
        }

        internal byte[] getBinaryH()
        {
            // Rebuilds the same 10-byte high part from the first 5 bytes of each entry's binary,
            // so each getBinary must return at least 5 bytes.
            byte[] disc = new byte[10];
            byte[] temp = ra[0].getBinary();
            Array.Copy(temp, 0, disc, 0, 5);
            temp = po[0].getBinary();
            Array.Copy(temp, 0, disc, 5, 5);
            return disc;
        }

        //--Low部のみ----------

        internal void setBinaryL(byte[] data)
        {
            // Only the first 5 bytes of the low part are read, into CID; anything after them is
            // ignored.
            byte[] temp = new byte[5];
            Array.Copy(data, 0, temp, 0, 5);
            cid.setBinary(temp);
        }
        internal byte[] getBinaryL()
        {
            // The low part is 11 bytes, but only bytes 0 to 4 are filled from CID; bytes 5 to 10
            // stay zero.
            byte[] input = new byte[11];
            byte[] temp = cid.getBinary();
            Array.Copy(temp, 0, input, 0, 5);
            return input;
        }

        /// <summary>
        /// CID is a single value rather than an array. Like the entries above, it hands its bytes
        /// and size to halo.
        /// </summary>
        public class f_cid : EcrBinaryIO, IValueClass
        {
            [XmlElement(ElementName = "HALO")]
            public V_C_P5 halo;

            override internal void setBinary(Byte[] data)
            {
                halo.setBinary(data);
            }
            override internal Byte[] getBinary()
            {
                return halo.getBinary();
            }

            override internal int Size
            {
                get { return halo.Size; }
            }
        }

        [XmlElement(ElementName = "CID", Type = typeof(f_cid))]
        public f_cid cid;
    }


    public class TV_Function_media_list : StructuralValueBase
    {
        /// <summary>
        /// Each media entry is 5 bytes laid out by hand: a 4-byte halo amount, then one flag byte
        /// with fotter_print in bit 6 and tender_amount_entry in bit 0.
        /// </summary>
        public class f_media<L> : V_C_ARRAY_B<L> where L : ECR_TYPE_SIZE, new()
        {
            [XmlElement(ElementName = "HALO", Type = typeof(V_C_P4))]
            public V_C_P4 halo;

            [XmlElement(ElementName = "FOTTER_PRINT", Type = typeof(V_C_enum<StateDe>))]
            public V_C_enum<StateDe> fotter_print;

            [XmlElement(ElementName = "TENDER_AMOUNT_ENTRY", Type = typeof(V_C_enum<Duties>))]
            public V_C_enum<Duties> tender_amount_entry;

            internal override void setBinary(Byte[] data)
            {
                // data must hold at least 5 bytes. Bits of byte 4 other than 6 and 0 are not read.
                Byte[] temp1 = new byte[4];
                Array.Copy(data, 0, temp1, 0, 4);
                halo.setBinary(temp1);
                Byte temp2 = data[4];
                fotter_print.setBitData(temp2, 6, 1);
                tender_amount_entry.setBitData(temp2, 0, 1);
            }

            internal override Byte[] getBinary()
            {
                // The flag byte starts at zero, so bits other than 6 and 0 are always written as
                // 0. Only the first 4 bytes of the halo binary are copied.
                Byte[] temp1 = new Byte[5];
                Array.Copy(halo.getBinary(), temp1, 4);
                Byte temp2 = 0;
                temp2 |= fotter_print.getBitData(6, 1);
                temp2 |= tender_amount_entry.getBitData(0, 1);

                temp1[4] = temp2;

                return temp1;
            }
            /// <summary>
            /// Fixed at 5 to match the manual layout above, whatever halo's own size is.
            /// </summary>
            override internal int Size
            {
                get { return 5; }
            }
        }

        /// <summary>
        /// 構造体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        private struct S_media_list
        {
            /// <summary>
            /// Four 5-byte entries in the order cash, check, credit1 and credit2, 20 bytes in all,
            /// each matching one f_media entry.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Byte[] cash;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Byte[] check;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Byte[] credit1;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public Byte[] credit2;
        }

        /// <summary>
        /// Each media array holds one element, and the arrays follow the same order as the struct
        /// fields.
        /// </summary>
        [XmlElement(ElementName = "CASH", Type = typeof(f_media<SIZE_1>))]
        [ArrayValueLen(1)]
        public f_media<SIZE_1>[] cash;

        [ArrayValueLen(1)]
        [XmlElement(ElementName = "CHECK", Type = typeof(f_media<SIZE_1>))]
        public f_media<SIZE_1>[] check;

        [XmlElement(ElementName = "CHAEGE1", Type = typeof(f_media<SIZE_1>))]
        [ArrayValueLen(1)]
        public f_media<SIZE_1>[] credit1;

        [XmlElement(ElementName = "CHAEGE2", Type = typeof(f_media<SIZE_1>))]
        [ArrayValueLen(1)]
        public f_media<SIZE_1>[] credit2;

        protected override Type StructType
        {
            get { return typeof(S_media_list); }
        }

    }
}
