using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Xml;
using EcrDataCtrl.Format.TableDataEnum;


namespace EcrDataCtrl.Format.TableData
{
    //
    //TableData - Structure
    //
    // VALUES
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
        /// Packed device layout: 1+1+1+1+2+1+1 = 8 bytes, then 1+1+1+12+1+1+1 = 18 bytes, 26 in
        /// all. The dummy bytes hold the offsets of the mapped fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct S_logdev
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] printer_no;
            /// <summary>
            /// Padding byte that has no member, placed between printer_no and the channel byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] dummy1;
            /// <summary>
            /// Named like the member channel, since fields are paired with members by name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] channel;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] auto_cutter;
            /// <summary>
            /// Two reserved bytes ahead of device_no.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(2))]
            public byte[] dummy2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] device_no;
            /// <summary>
            /// Reserved byte that closes the first part, so receipt_type starts at offset 8.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] dummy3;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] receipt_type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] second_kp_no;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] kp_initial_feed;
            /// <summary>
            /// Twelve bytes, matching the 12-character V_C_X used for kp_name.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(12))]
            public byte[] kp_name;
            /// <summary>
            /// Extra byte after the 12-byte name that has no member, which keeps the two flags
            /// after it at their offsets.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] null_terminator1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] kp_partial_cut;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)(1))]
            public byte[] kp_sequential_print;
        }

        /// <summary>
        /// The base class marshals this entry through S_logdev, so the members above must follow
        /// its order.
        /// </summary>
        protected override Type StructType
        {
            get {
                return typeof(S_logdev);
            }
        }
    }


    //
    //TableData - Table
    //
    /// <summary>GLU自動生成範囲設定テーブル</summary>
    [Serializable()]
    [System.Xml.Serialization.XmlRoot(ElementName = "TABLE")]
    public sealed class T_GluAutogenerateRangePreset : TABLE_BASE
    {
        //
        //FIELDS
        //
        /// <summary>開始CODE</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "START_CODE")]
        public V_C_P4 start_code;
        /// <summary>終了CODE</summary>
        [System.Xml.Serialization.XmlElement(ElementName = "END_CODE")]
        public V_C_P4 end_code;


        /// <summary>
        /// The struct is defined elsewhere; the order of start_code and end_code has to match it.
        /// </summary>
        protected override Type StructType
        {
            get {
                return typeof(S_GluAutogenerateRangePreset);
            }
        }
    }
}
