/*
 * Describes a list of nine commission entries, each holding a 3-byte RATE value, whose binary
 * layouts are given by the nested structs.
 */
using System;


using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
    public class TV_Function_commission_list : StructuralValueBase
    {

        [System.Xml.Serialization.XmlElement(ElementName = "COMMISSION", Type = typeof(f_commission))]
        [ArrayValueLen(3 * 3)]
         public f_commission[] commission;

        protected override Type StructType
        {
            get { return typeof(S_commission_list); }
        }

        public class f_commission : V_C_ARRAY_B2<SIZE_9>
        {
            [System.Xml.Serialization.XmlElement(ElementName = "RATE")]
            public V_C_P3 rate;

            protected override Type StructType
            {
                get { return typeof(S_commission); }
            }

            struct S_commission
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public byte[] rate;
            }
        }

        /// <summary>
        /// 27 bytes is 9 entries times the 3 bytes of S_commission. The length here, the
        /// ArrayValueLen count and the per-entry size must change together.
        /// </summary>
        struct S_commission_list
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 27)]
            public byte[] commission;
        }
    }
}
