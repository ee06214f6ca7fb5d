/*
 * Converts between byte arrays and upper-case hex text, two characters per byte, so {0x0A, 0xFF}
 * becomes 0AFF and 0AFF becomes {0x0A, 0xFF} again.
 */
using System;

namespace EcrDataCtrl.Format
{
    class ParserEcrBinary
    {
        public static string GetHexDumpString(byte[] binay)
        {
            string value=string.Empty;
            for (int i = 0; i < binay.Length; i++)
            {
                value += binay[i].ToString("X2");
            }
            return (value);
        }
        public static byte[] GetBytes(string hex_dump_str)
        {
            // Odd lengths and non-hex pairs both end in an EcrFormatException of type type_bn that
            // carries the input text; an empty string gives an empty array.
            if ((hex_dump_str.Length % 2)==1)
            {
                throw(new EcrFormatException(EcrFormatExceptionType.type_bn, "Hex Dumped string Length is Odd number.  hex_dump=[" + hex_dump_str + "]"));
            }
            byte[] result=new byte[(hex_dump_str.Length/2)];
			try
			{
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = Convert.ToByte(hex_dump_str.Substring((i << 1), 2), 16);
				}
			}
			catch (Exception)
			{
				 throw(new EcrFormatException(EcrFormatExceptionType.type_bn, "Hex Dumped string is Invalid Format.  hex_dump=[" + hex_dump_str + "]"));
			}
			return (result);
        }
    }
}
