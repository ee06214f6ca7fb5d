/*
 * Converts between structs and byte arrays by marshalling through a temporary unmanaged buffer
 * from AllocHGlobal, copying one byte at a time. Marshal.SizeOf sets the sizes, so the byte layout
 * is the struct's marshalled layout, not its managed layout. CreateStruct builds a struct from a
 * buffer filled with zeros. The generic overloads box and unbox around the Type-based versions.
 */
using System;
using System.Runtime.InteropServices;

namespace EcrDataCtrl.Format
{
    static class StructUtil
    {
        public static byte[] ConvStructToBin(object struct_data, Type struct_type)
        {
            int struct_size = Marshal.SizeOf(struct_type);
            IntPtr new_ptr;
            byte[] dat = new byte[struct_size];

            new_ptr = Marshal.AllocHGlobal(struct_size);

            try
            {
                // fDeleteOld is false because the buffer is newly allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(struct_data, new_ptr, false);

                for (int i = 0; i < dat.Length; i++)
                {
                    dat[i] = Marshal.ReadByte(new_ptr, i);
                }
            }
            finally
            {
                // Freed also when StructureToPtr throws.
                Marshal.FreeHGlobal(new_ptr);
            }

            return dat;
        }

        public static byte[] ConvStructToBin<S>(S struct_data) where S : struct
        {
            return ConvStructToBin(struct_data, typeof(S));
        }

        public static object ConvBinToStruct(byte[] byte_ary, Type struct_type)
        {
            int struct_size = Marshal.SizeOf(struct_type);
            // The lengths must match exactly: a 4-byte struct given a 5-byte array throws here,
            // before any unmanaged memory is allocated.
            if (struct_size != byte_ary.Length) { throw new EcrFormatException(EcrFormatExceptionType.binary, string.Format("Size different. struct=[{0}] binary=[{1}]", struct_size, byte_ary.Length)); }
            IntPtr new_ptr;
            new_ptr = Marshal.AllocHGlobal(byte_ary.Length);

            for (int i = 0; i < byte_ary.Length; i++)
            {
                Marshal.WriteByte(new_ptr, i, byte_ary[i]);
            }

            // PtrToStructure builds a new managed object from the buffer, so the buffer can be
            // freed right after.
            object new_struct = Marshal.PtrToStructure(new_ptr, struct_type);

            Marshal.FreeHGlobal(new_ptr);

            return new_struct;
        }

        public static S ConvBinToStruct<S>(byte[] byte_ary) where S : struct
        {
            return (S)ConvBinToStruct(byte_ary, typeof(S));
        }

        public static object CreateStruct(Type struct_type)
        {
            int struct_size = Marshal.SizeOf(struct_type);
            IntPtr new_ptr;
            new_ptr = Marshal.AllocHGlobal(struct_size);

            // AllocHGlobal does not clear its memory, so every byte is set to 0x00 to give each
            // field a zero value.
            for (int i = 0; i < struct_size; i++)
            {
                Marshal.WriteByte(new_ptr, i, 0x00);
            }

            object new_struct = Marshal.PtrToStructure(new_ptr, struct_type);

            Marshal.FreeHGlobal(new_ptr);

            return new_struct;
        }

        public static S CreateStruct<S>() where S : struct
        {
            return (S)CreateStruct(typeof(S));
        }
    }
}
