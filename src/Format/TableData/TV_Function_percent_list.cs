/*
 * Maps two percent-function entries between XML and a 16-byte binary block. Each f_percent takes 8
 * bytes in S_percent: 3 for rate, 3 for halo, 1 for pgm and 1 for pgm2, so two entries fill
 * S_percent_list's 16 bytes. The base classes move rate and halo. The overrides here unpack and
 * pack the flag bits by hand: subtotal, item and sign sit at bits 0, 1 and 7 of pgm, and
 * taxable1–4 sit at bits 0–3 of pgm2. Each flag has its own bit, so the OR-ed flags never overlap.
 */
using System;
using System.Runtime.InteropServices;

using EcrDataCtrl.Format.TableDataEnum;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData
{
    /// <summary>
    /// List value whose binary form is S_percent_list; its percent array is marked
    /// ArrayValueLen(2), which the ObjectUtil array helpers act on.
    /// </summary>
    public class TV_Function_percent_list : StructuralValueBase
    {
        //
        // プロパティ
        //
        [ArrayValueLen(2)]
        [XmlElement(ElementName = "PRECENT", Type = typeof(f_percent))]
        public f_percent[] percent;

        //
        // 派生元が必須オーバーライドするもの
        //
        protected override Type StructType { get { return typeof(S_percent_list); } }

        /// <summary>
        /// One percent entry; its bytes come from one 8-byte slice of the list's buffer.
        /// </summary>
        public class f_percent : V_C_ARRAY_B2<SIZE_2>
        {
            [XmlElement(ElementName = "RATE", Type = typeof(V_C_P3))]
            public V_C_P3 rate;
            [XmlElement(ElementName = "HALO", Type = typeof(V_C_P3))]
            public V_C_P3 halo;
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

            /// <summary>
            /// S_percent sets the layout of one entry.
            /// </summary>
            protected override Type StructType { get { return typeof(S_percent); } }

            /// <summary>
            /// The base call runs first and fills the fields that it handles; the flags are then
            /// read from single bits of pgm[0] and pgm2[0].
            /// </summary>
            protected override void setStructData(object struct_data)
            {
                base.setStructData(struct_data);

                // The cast requires the object that was passed in to be an S_percent.
                S_percent temp = (S_percent)struct_data;

                // Bit 0 is subtotal, bit 1 is item and bit 7 is sign; bits 2–6 of pgm are not
                // read.
                subtotal.setBitData(temp.pgm[0], 0, 1);
                item.setBitData(temp.pgm[0], 1, 1);
                sign.setBitData(temp.pgm[0], 7, 1);
                // taxable1 to taxable4 occupy bits 0–3 of pgm2 in order; bits 4–7 are not read.
                taxable1.setBitData(temp.pgm2[0], 0, 1);
                taxable2.setBitData(temp.pgm2[0], 1, 1);
                taxable3.setBitData(temp.pgm2[0], 2, 1);
                taxable4.setBitData(temp.pgm2[0], 3, 1);
            }

            /// <summary>
            /// The base builds the struct first; the flag bits are then OR-ed into the pgm bytes it
            /// returns, at the same positions that setStructData reads.
            /// </summary>
            protected override object getStructData()
            {
                S_percent temp = (S_percent)base.getStructData();

                // OR keeps any bits the base has already placed in pgm[0]; a flag that is off adds
                // nothing.
                temp.pgm[0] |= subtotal.getBitData(0, 1);
                temp.pgm[0] |= item.getBitData(1, 1);
                temp.pgm[0] |= sign.getBitData(7, 1);
                temp.pgm2[0] |= taxable1.getBitData(0, 1);
                temp.pgm2[0] |= taxable2.getBitData(1, 1);
                temp.pgm2[0] |= taxable3.getBitData(2, 1);
                temp.pgm2[0] |= taxable4.getBitData(3, 1);
                return temp;
            }

            /// <summary>
            /// Pack = 1 with sequential layout gives 3 + 3 + 1 + 1 = 8 bytes with no padding.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            private struct S_percent
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public byte[] rate;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public byte[] halo;
                /// <summary>
                /// Holds one byte, so pgm[0] is the only valid index.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public byte[] pgm;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
                public byte[] pgm2;
            }
        }

        /// <summary>
        /// Packed buffer for the whole list, split into element slices by the array helpers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct S_percent_list
        {
            /// <summary>
            /// 16 bytes is two 8-byte S_percent entries, matching ArrayValueLen(2) on percent.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] percent;
        }
    }
}
