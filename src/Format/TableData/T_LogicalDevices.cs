/*
 * Defines the logical-devices table and its array entry types. The table holds one printer entry,
 * one online entry and three device entries, each carrying an id attribute and a CHANNEL value.
 * Its getStructData lets the base copy members into the struct first, then overwrites fixed bytes,
 * so the binary carries those constants whatever the XML says. The printer, device and online
 * entries each map to a private 7-byte struct with channel at offset 2. TV_LogicalDevices_kp maps
 * printer settings onto a 26-byte struct.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.TableData
{
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_LogicalDevices : TABLE_BASE
    {
        protected override System.Type StructType
        {
            get { return typeof(S_LogicalDevices); }
        }

        protected override object getStructData()
        {
            // The constants are written after the base copy so that they win. Index 0 and index 5
            // of each fixed_n array are set, plus index 6 of fixed_2, so those arrays must already
            // exist with enough elements.
            S_LogicalDevices struct_data = (S_LogicalDevices)base.getStructData();

            struct_data.fixed_1[0] = 1;
            struct_data.fixed_2[0] = 2;
            struct_data.fixed_3[0] = 2;
            struct_data.fixed_4[0] = 2;
            struct_data.fixed_1[5] = 0;
            struct_data.fixed_2[5] = 1;
            struct_data.fixed_3[5] = 2;
            struct_data.fixed_4[5] = 3;
            struct_data.fixed_2[6] = 1;

            return struct_data;
        }

        [XmlElement(ElementName = "PRINTER", Type = typeof(TV_LogicalDevices_printer))]
        [ArrayValueLen(1)]
        public TV_LogicalDevices_printer[] printer = null;

        [ArrayValueLen(1)]
        [XmlElement(ElementName = "ONLINE", Type = typeof(TV_LogicalDevices_online))]
        public TV_LogicalDevices_online[] online = null;

        [XmlElement(ElementName = "DEVICE", Type = typeof(TV_LogicalDevices_device))]
        [ArrayValueLen(3)]
        public TV_LogicalDevices_device[] device = null;
    }

    public class TV_LogicalDevices_printer : V_C_ARRAY_E2<TableDataEnum.AryIdPrinter>
    {
        /// <summary>
        /// Pairs by name with the struct field channel, the only struct field here that has a
        /// matching member.
        /// </summary>
        [XmlElement(ElementName = "CHANNEL", Type = typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> channel = null;

        protected override System.Type StructType
        {
            get { return typeof(S_level); }
        }


        /// <summary>
        /// 7 bytes under Pack = 1: two bytes of dummy1, channel at offset 2, then four bytes of
        /// dummy2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct S_level
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] dummy1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] dummy2;
        }
    }

    public class TV_LogicalDevices_device : V_C_ARRAY_E2<TableDataEnum.AryIdDevice>
    {
        [XmlElement(ElementName = "CHANNEL", Type = typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> channel = null;

        protected override System.Type StructType
        {
            get { return typeof(S_level); }
        }

        /// <summary>
        /// Same 7-byte layout as the printer entry, with channel at offset 2.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct S_level
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] dummy1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] dummy2;
        }
    }

    public class TV_LogicalDevices_online : V_C_ARRAY_E2<TableDataEnum.AryIdOnline>
    {
        [XmlElement(ElementName = "CHANNEL", Type = typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> channel = null;

        protected override System.Type StructType
        {
            get { return typeof(S_level); }
        }

        protected override void setStructData(object struct_data)
        {
            base.setStructData(struct_data);

            S_level level = (S_level)struct_data;
        }

        protected override object getStructData()
        {
            S_level struct_data = (S_level)base.getStructData();
            return struct_data;
        }

        /// <summary>
        /// Also 7 bytes with channel at offset 2, but its first two bytes are split into rsPortByte
        /// and dummy1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct S_level
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] rsPortByte;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] dummy1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] dummy2;
        }
    }

    /// <summary>ローカルプリンタ&amp;リモートプリンタ</summary>
    [Serializable()]
    public class TV_LogicalDevices_kp : V_C_ARRAY_E2<AryIdDevice>
    {
        //
        //MEMBERS - FIELD
        //
        /// <summary>2 : 01:プリンタ1 02:プリンタ2 03:プリンタ3 04:プリンタ4</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "PRINTER_NO")]
        public V_C_enum<PrintNumber> printer_no;
        /// <summary>2 : 通信CH N = リモート / CHANNEL N = REM</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CHANNEL")]
        public V_C_BN<SIZE_1> channel;
        /// <summary>2 : オートカッター ON：カット OFF:未 / AUTO CUTTER ON: ENABLE OFF: DISABLE</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "AUTO_CUTTER")]
        public V_C_enum<AnswerYn> auto_cutter;
        /// <summary>10 : プリンタ番号(下記) 通信CH0～49(50～255) / DEVICE 0～49 50～255</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "DEVICE_NO")]
        public V_C_BN<SIZE_1> device_no;
        /// <summary>30 : レシート形式(VRT)使用</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "RECEIPT_TYPE")]
        public V_C_enum<ReciptType> receipt_type;
        /// <summary>30 : セカンドKPプリンタ 1～4 - 0:未 / SECOND KP PRINTER 1～4 - 0:NONE</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SECOND_KP_NO")]
        public V_C_BN<SIZE_1> second_kp_no;
        /// <summary>30 : 事前印字行 1～3行 - 0:未</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "KP_INITIAL_FEED")]
        public V_C_BN<SIZE_1> kp_initial_feed;
        /// <summary>30 : KPプリンタ名称(MAX:12文字)</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "KP_NAME")]
        public V_C_X<SIZE_12> kp_name;
        /// <summary>30 : カット有効 YES,NO</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "KP_PARTIAL_CUT")]
        public V_C_enum<AnswerNy> kp_partial_cut;
        /// <summary>30 : 折り合印字 N:Non-seq印字 Y:折り合印字</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "KP_SEQUENTIAL_PRINT")]
        public V_C_enum<AnswerNy> kp_sequential_print;



        /// <summary>
        /// Field order fixes the byte order, and the class member order does not matter. The total
        /// is 26 bytes under Pack = 1: printer_no at offset 0, channel at 2, auto_cutter at 3,
        /// device_no at 6, receipt_type at 8, and kp_name from 11 to 22.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct S_logdev
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] printer_no;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] dummy1;
            /// <summary>
            /// Named like the member channel, since fields are paired with members by name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] auto_cutter;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(2))]
            public byte[] dummy2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] device_no;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] dummy3;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] receipt_type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] second_kp_no;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] kp_initial_feed;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(12))]
            public byte[] kp_name;
            /// <summary>
            /// This separate byte follows the 12 bytes of kp_name; no member shares its name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] null_terminator1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] kp_partial_cut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] kp_sequential_print;
        }

        /// <summary>
        /// The marshalled size of this struct, 26 bytes, is what Size reports for this entry type.
        /// </summary>
        protected override Type StructType
        {
            get {
                return typeof(S_logdev);
            }
        }
    }
}
