/*
 * Converts enum values to and from bit fields packed in one byte, and to and from text, throwing
 * EcrFormatException when a value has no defined enum member. The byte pair reads and writes a
 * field of bit_len bits starting at bit_shift through a low-bit mask. On the way in, the string
 * pair puts an underscore before text that starts with a digit. On the way out it strips a leading
 * underscore, so numeric-looking member names round-trip.
 */
using System;

namespace EcrDataCtrl.Format
{
    class EnumConv
    {
        // bit数から mask取り出し用のバイナリを生成する
        static byte CreateMask(int bit_len)
        {
            // Builds bit_len low one-bits: bit_len 3 gives 0x07. A bit_len of 0 or less still
            // gives 1, and 8 or more gives 0xFF.
            byte mask = 1;
            for (int i = 1; i < bit_len; ++i)
            {
                mask <<= 1;
                mask |= 1;
            }
            return mask;
        }

        internal static T ToEnum<T>(byte bin, int bit_shift, int bit_len)
        {
            // Example: bin 0xB4, shift 2, len 3 gives 0x2D & 0x07 = 5, which must be a defined
            // value of T.
            bin >>= bit_shift;					//bit_shift分シフト
            byte mask = CreateMask(bit_len);	//bit_len指定から使用bit取り出し用のバイナリ作成
    
            object obj = Enum.ToObject(typeof(T), (byte)(bin & mask));
            if (!Enum.IsDefined(typeof(T), obj))
            {
                throw new EcrFormatException(
                    EcrFormatExceptionType.bit_pattern,
                    string.Format(
                        "Cannot Convert to Enum, bit pattern is wrong. EnumType=[{0}]",
                        typeof(T).ToString()
                    )
                );
            }

            return (T)obj;
        }

        internal static byte ToBin(IConvertible en, int bit_shift, int bit_len)
        {
            if (!Enum.IsDefined(en.GetType(), en))
            {
                throw new EcrFormatException(
                    EcrFormatExceptionType.enum_undefined,
                    string.Format(
                        "Enum value is Undefined. type=[{0}] value=[{1}]",
                        en.GetType().ToString(),
                        (int)en
                    )
                );
            }

            // Bits above bit_len are dropped before shifting, so value 5 with len 2 and shift 3
            // yields (5 & 3) << 3 = 0x08.
            byte binary = (byte)en.ToInt32(null);   //enumを符号無し整数キャスト
            byte mask = CreateMask(bit_len);		//使用bit取り出し用のバイナリ作成

            binary &= mask;							//使用bit取り出し
            return (byte)(binary << bit_shift);     //bit_shift分シフト
        }

        internal static T ToEnum<T>(string str)
        {
            object obj;
            string str_cnv = str;

            //数値で始まる文字列はEnum文字列としてはNGになってしまうので、対策
            if (!string.IsNullOrEmpty(str) && char.IsDigit(str, 0))
            {
                str_cnv = "_" + str_cnv;
            }

            try
            {
                obj = Enum.Parse(typeof(T), str_cnv);
            }
            catch (Exception)
            {
                throw new EcrFormatException(
                    EcrFormatExceptionType.date_format,
                    string.Format(
                        "Cannot Convert to Enum, string is wrong.  EnumType=[{0}]  SrcString=[{1}]",
                        typeof(T).ToString(), 
                        str
                    )
                );
            }

            return (T)obj;
        }

        internal static string ToString<T>(T en)
        {
            if (!Enum.IsDefined(typeof(T), en))
            {
                throw new EcrFormatException(
                    EcrFormatExceptionType.enum_undefined,
                    string.Format(
                        "Enum value is Undefined. type=[{0}] value=[{1}]",
                        typeof(T).ToString(),
                        en
                    )
                );
            }

            string str = en.ToString();

            if (str.StartsWith("_"))
            {
                str = str.Substring(1);
            }

            return str;
        }
    }
}
