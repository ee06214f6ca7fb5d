using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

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
            // Fixed bytes are written over the values taken from members, so these bytes always
            // carry these values in the binary output whatever the XML held.
            S_LogicalDevices struct_data = (S_LogicalDevices)base.getStructData();

            // Index 0 and index 5 of each fixed array are set, and index 6 only in fixed_2; the
            // arrays must be long enough for these indexes.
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
        [XmlElement(ElementName = "CHANNEL", Type = typeof(V_C_BN<SIZE_1>))]
        public V_C_BN<SIZE_1> channel = null;

        protected override System.Type StructType
        {
            get { return typeof(S_level); }
        }


        /// <summary>
        /// With Pack = 1 the layout is 7 bytes: 2 dummy bytes, the channel byte, then 4 more dummy
        /// bytes; only the channel byte maps to a member.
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
        /// The online layout is also 7 bytes, but the first two bytes are a port byte and one dummy
        /// byte instead of two dummy bytes.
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
}
