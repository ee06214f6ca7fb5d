/*
 * The binary layout of a promotion level record is described by nested StructuralValueBase
 * classes. Each class names, through StructType, a sequential struct packed to one byte, and the
 * SizeConst of each byte-array field sets how many bytes that member takes. The outer S_level
 * gives 11 bytes to trip and 21 to way. These counts equal the totals of the inner structs: S_trip
 * is 1 + 10 = 11 and S_way is 1 + 4 + 3 + 8 + 1 + 4 = 21. Changing any inner SizeConst therefore
 * means changing the matching count in S_level.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>プロモーション適用レベル</summary>
    [Serializable()]
    public class FV_PromotionTableLevel_lv : StructuralValueBase
    {
        //
        //SUB-CLASSES - ARRAY
        //
        /// <summary>グローバル割引、個別別割引</summary>
        [Serializable()]
        public class lv_trip : StructuralValueBase
        {
            //<ARRAY id = INDIVIDUAL_TRIP>
            /// <summary>10 : 割引 10%A～J / 10% DISCOUNT'A' ~ 'J'</summary>
            [Serializable()]
            public class trip_ind : V_C_ARRAY_B<V_C_P1, byte, SIZE_10>
            {
            }


            //
            //MEMBERS - FIELD
            //
            /// <summary>30 : 割引 10% / 10% DISCOUNT</summary>
            [System.Xml.Serialization.XmlElement(ElementName = "GLOBAL_TRIP")]
            public V_C_P1 global;
            /// <summary>10 : 割引 10%A～J / 10% DISCOUNT'A' ~ 'J'</summary>
            [System.Xml.Serialization.XmlElement(ElementName = "INIDIVIDUAL_TRIP")]
            [ArrayValueLen(10)]
            public trip_ind[] individual;



            /// <summary>
            /// Pack = 1 leaves no padding between the arrays. global sits at offset 0 and the ten
            /// individual bytes at offsets 1–10.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            struct S_trip
            {
                /// <summary>
                /// One byte, matching the one-byte V_C_P1 member global.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
                public byte[] global;
                /// <summary>
                /// Ten bytes, one per entry of the individual array; keep this in step with
                /// ArrayValueLen(10) and SIZE_10.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(10))]
                public byte[] individual;
            }

            /// <summary>
            /// Returns S_trip as the layout type for this class.
            /// </summary>
            protected override Type StructType
            {
                get {
                    return typeof(S_trip);
                }
            }
        }

        /// <summary>
        /// 割引(料金変更)
        /// 10%A～J : 割引,サービス料<BR/>
        /// 30% : 割引<BR/>
        /// LEVEL: EDITD  : 割引,サービス料<BR/>
        /// LEVEL: AMOUNT : 割引<BR/>
        /// $ AMOUNT      : 割引<BR/>
        /// </summary>
        [Serializable()]
        public class lv_way : StructuralValueBase
        {
            //
            //MEMBERS - FIELD
            //
            /// <summary>30 : 割引 / DISCOUNT TAX</summary>
            [System.Xml.Serialization.XmlElement(ElementName = "KIND")]
            public V_C_ENUM_BN1<PromoWayKind> kind;
            /// <summary>10%A～J : 割引 / 30% : 割引</summary>
            [System.Xml.Serialization.XmlElement(ElementName = "DISCOUNT_AMOUNT")]
            public V_C_P4 discount_amount;
            /// <summary>10%A～J : サービス料 / 30% : サービス料</summary>
            [System.Xml.Serialization.XmlElement(ElementName = "PRECENT_DISCOUNT_RATE")]
            public V_C_P3 percent_discount_rate;
            /// <summary>LEVEL: EDITD : 割引 / LEVEL: EDITD : 割引</summary>
            [System.Xml.Serialization.XmlElement(ElementName = "GIVE_FREE_ITEM")]
            public V_C_P8 give_free_item;



            /// <summary>
            /// With no padding, the offsets are: kind 0, discount_amount 1–4, percent_discount_rate
            /// 5–7, give_free_item 8–15, dummy1 16 and dummy2 17–20, which gives 21 bytes.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            struct S_way
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
                public byte[] kind;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(4))]
                public byte[] discount_amount;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(3))]
                public byte[] percent_discount_rate;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(8))]
                public byte[] give_free_item;
                /// <summary>
                /// dummy1 and dummy2 have no matching fields in lv_way. Together they take five
                /// bytes, bringing S_way to the 21 bytes that S_level gives to way.
                /// </summary>
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
                public byte[] dummy1;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(4))]
                public byte[] dummy2;
            }

            /// <summary>
            /// Returns S_way as the layout type for this class.
            /// </summary>
            protected override Type StructType
            {
                get {
                    return typeof(S_way);
                }
            }
        }


        //
        //MEMBERS - FIELD
        //
        /// <summary>グローバル割引、個別別割引</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "TRIP")]
        public lv_trip trip;
        /// <summary>
        /// 割引(料金変更)
        /// 10%A～J : 割引,サービス料<BR/>
        /// 30% : 割引<BR/>
        /// LEVEL: EDITD  : 割引,サービス料<BR/>
        /// LEVEL: AMOUNT : 割引<BR/>
        /// $ AMOUNT      : 割引<BR/>
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "WAY")]
        public lv_way way;


        /// <summary>
        /// trip takes offsets 0–10 and way takes offsets 11–31, so a level record is 32 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct S_level
        {
            /// <summary>
            /// 11 must equal the total size of S_trip.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(11))]
            public byte[] trip;
            /// <summary>
            /// 21 must equal the total size of S_way, including its two dummy arrays.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(21))]
            public byte[] way;
        }

        /// <summary>
        /// Returns S_level as the layout of the whole record.
        /// </summary>
        protected override Type StructType
        {
            get {
                return typeof(S_level);
            }
        }
    }
}
