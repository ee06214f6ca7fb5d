/*
 * Describes a 29-byte block made of a 5-byte CID value, five 4-byte check cashing values and one
 * 4-byte check change value. Each nested class wraps a single HALO value. Its setBinary and
 * getBinary pass bytes straight through, and its Size comes from that value, so every wrapper's
 * width is the width of its HALO type.
 */
using System;


using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format.TableData
{
    public class TV_Function_miscl_list : StructuralValueBase
    {
        [System.Xml.Serialization.XmlElement(ElementName = "CID", Type = typeof(f_cid))]
        public f_cid cid;

        [System.Xml.Serialization.XmlElement(ElementName = "CHECK_CASHING", Type = typeof(f_check_cashing))]
        [ArrayValueLen(5)]
        public f_check_cashing[] check_cashing;

        [System.Xml.Serialization.XmlElement(ElementName = "CHECK_CHANGE", Type = typeof(f_check_change))]
        public f_check_change check_change;

        protected override Type StructType
        {
            get { return typeof(S_miscl_list); }
        }


        /// <summary>
        /// Reads and writes no bytes itself; halo must be non-null before any call.
        /// </summary>
        public class f_cid : EcrBinaryIO, IValueClass
        {
            [System.Xml.Serialization.XmlElement(ElementName="HALO")]
            public V_C_P5 halo;

            internal override void setBinary(byte[] data)
            {
                halo.setBinary(data);
            }

            internal override byte[] getBinary()
            {
                return halo.getBinary();
            }

            internal override int Size
            {
                get { return halo.Size; }
            }
        }


        /// <summary>
        /// One of the five array entries. Each entry delegates to a 4-byte halo value.
        /// </summary>
        public class f_check_cashing : V_C_ARRAY_B<SIZE_5>
        {
            [System.Xml.Serialization.XmlElement(ElementName = "HALO")]
            public V_C_P4 halo;

            internal override void setBinary(byte[] data)
            {
                halo.setBinary(data);
            }

            internal override byte[] getBinary()
            {
                return halo.getBinary();
            }

            internal override int Size
            {
                get { return halo.Size; }
            }
        }

        public class f_check_change : EcrBinaryIO, IValueClass
        {
            [System.Xml.Serialization.XmlElement(ElementName = "HALO")]
            public V_C_P4 halo;

            internal override void setBinary(byte[] data)
            {
                halo.setBinary(data);
            }

            internal override byte[] getBinary()
            {
                return halo.getBinary();
            }

            internal override int Size
            {
                get { return halo.Size; }
            }
        }

        /// <summary>
        /// The widths here must match the wrapped values: 5 bytes for cid, 20 bytes for
        /// check_cashing (5 entries times 4 bytes), and 4 bytes for check_change.
        /// </summary>
        struct S_miscl_list
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] cid;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] check_cashing;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] check_change;
        }
    }
}
