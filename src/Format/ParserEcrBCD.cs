/*
 * Converts between byte arrays in packed decimal form, two decimal digits per byte, and numbers or
 * digit text. Decoding writes each byte as two hex characters, so 0x42 yields the digits 42, then
 * parses that text as a decimal number; a nibble above 9 makes the parse fail. Signed forms
 * reserve the low nibble of the last byte for a sign and overflow flag from DEF_ECR. Encoding
 * reverses this by left-padding the digit text with zeros to two characters per byte and reading
 * each pair as hex.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format
{
    internal class ParserEcrBCD
    {
        public static Byte ToUInt8(byte[] bcd_code)
        {
            // The ulong result is cast down, so callers pass arrays whose digit count fits the
            // target type, such as one byte for ToUInt8.
            return (byte)ParserEcrBCD.ToUInt64(bcd_code);
        }
        public static UInt16 ToUInt16(byte[] bcd_code)
        {
            return (ushort)ParserEcrBCD.ToUInt64(bcd_code);
        }
        public static UInt32 ToUInt32(byte[] bcd_code)
        {
            return (uint)ParserEcrBCD.ToUInt64(bcd_code);
        }
        public static UInt64 ToUInt64(byte[] bcd_code)
        {
            // An empty array gives 0 rather than a parse error.
            if (bcd_code.Length == 0)
            {
                return (0);
            }
            string strvalue = string.Empty;
            for (int i = 0; i < bcd_code.Length; i++)
            {
                strvalue += bcd_code[i].ToString("X2");
            }
            UInt64 result;
            // A byte such as 0x4A gives the text 4A, which ulong.TryParse rejects, so non-digit
            // nibbles end in EcrFormatException with the hex dump in its message.
            if (!ulong.TryParse(strvalue, out result))
            {
                throw(new EcrFormatException(EcrFormatExceptionType.type_p, "BCD Binary is Invalid. dump=[" + strvalue + "]"));
            }
            return (result);
        }
		public static decimal ToUDecimal(byte[] bcd_code)
		{
			if (bcd_code.Length == 0)
			{
				return (0);
			}
			string strvalue = string.Empty;
			for (int i = 0; i < bcd_code.Length; i++)
			{
				strvalue += bcd_code[i].ToString("X2");
			}
			Decimal result;
			// Same digit-text approach as ToUInt64, but decimal holds the 22 digits of an 11-byte
			// value, which are beyond ulong.
			if (!decimal.TryParse(strvalue, out result))
			{
				throw (new EcrFormatException(EcrFormatExceptionType.type_p, "BCD Binary is Invalid. dump=[" + strvalue + "]"));
			}
			return (result);
		}


		//////////////////////////////////////////////////
		public static PS_OF IsOverFlow(byte[] bcd_code)
		{
			// Reads the flag nibble of the last byte; 0x0A and 0x0B mark overflow whatever the
			// sign. The array needs at least one byte.
			byte flag = (byte)(bcd_code[bcd_code.Length - 1] & 0x0F);
			switch (flag)
			{
				case DEF_ECR.PS_PLUS_OF:
				case DEF_ECR.PS_MINUS_OF:
					return (PS_OF.yes);
				default:
					return (PS_OF.no);
			}

		}




        public static Int32 ToInt32(byte[] bcd_code)
        {
            return ((Int32)ParserEcrBCD.ToInt64(bcd_code));
        }
        public static Int64 ToInt64(byte[] bcd_code)
        {
            bool is_minus=false;
            byte flag=0;

            if (bcd_code.Length == 0)
            {
                return (0);
            }
            // The low nibble of the last byte is a flag, not a digit: 0x00 and 0x0A mean positive,
            // 0x0D and 0x0B mean negative, and any other value throws.
            flag = (byte)(bcd_code[bcd_code.Length - 1] & 0x0F);
            switch (flag)
            {
                case DEF_ECR.PS_PLUS:
                case DEF_ECR.PS_PLUS_OF:
                    is_minus = false;
                    break;
                case DEF_ECR.PS_MINUS:
                case DEF_ECR.PS_MINUS_OF:
                    is_minus = true;
                    break;
                default:
                    throw(new EcrFormatException(EcrFormatExceptionType.type_ps, "BCD Binary is Invalid. Unknown PS Flag. flag=[" + flag.ToString("X2") + "]"));
            }
            // Example: {0x12, 0x3D} gives the text 123D; the final flag character is dropped, 123
            // is parsed, and the minus flag turns it into -123.
            string strvalue = string.Empty;
            for (int i = 0; i < bcd_code.Length; i++)
            {
                strvalue += bcd_code[i].ToString("X2");
            }
            // EOS捨てる
            strvalue = strvalue.Substring(0, strvalue.Length - 1);
 
            Int64 result;

            if (!Int64.TryParse(strvalue, out result))
            {
                throw(new EcrFormatException(EcrFormatExceptionType.type_ps, "BCD Binary is Invalid. dump=[" + strvalue + "] without sign flag"));
            }
            if (is_minus)
            {
                result *= -1;
            }
            return (result);
        }

		/// <summary>
		/// Surplus digits are dropped from the left, so size 1 with 123 keeps 23; short values are
		/// zero-padded, so size 2 with 123 gives {0x01, 0x23}.
		/// </summary>
		public static byte[] ToBytesP(int size, ulong value)
		{
			byte[] result = new byte[size];
			string str = value.ToString();
			while (str.Length < (size * 2))
			{
				str = "0" + str;
			}
			while (str.Length > (size * 2))
			{
				str = str.Substring(1);
			}

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = Convert.ToByte(str.Substring((i << 1), 2), 16);
			}
			return (result);
		}
		public static byte[] ToBytesP(int size, decimal value)
		{
			byte[] result = new byte[size];
			string str = value.ToString();
			// Only the integer part up to the first '.' is kept, so 12.5 is encoded as 12.
			int pos_point = str.IndexOf('.');
			if (pos_point > 0)
			{
				str = str.Substring(0, pos_point);
			}
			while (str.Length < (size * 2))
			{
				str = "0" + str;
			}
			while (str.Length > (size * 2))
			{
				str = str.Substring(1);
			}

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = Convert.ToByte(str.Substring((i << 1), 2), 16);
			}
			return (result);
		}

		/// <summary>
		/// The magnitude's digits get a trailing 0 as the flag nibble, are padded or cut from the
		/// left to size*2 characters, and the flag is then ORed into the last byte. Example: size 3
		/// and -123 give 1230, then 001230, then {0x00, 0x12, 0x30}, and PS_MINUS makes the last
		/// byte 0x3D.
		/// </summary>
		public static byte[] ToBytesPS(int size, long value, PS_OF overflow)
		{
			bool isMinus=false;
			byte[] result=new byte[size];
			string valARY = value.ToString();
			if (valARY[0] == '-')
			{
				isMinus = true;
				valARY = valARY.Substring(1);
			}
			// The extra 0 reserves the low nibble of the last byte, so the OR below sets only the
			// flag.
			valARY = valARY + "0";

			while (valARY.Length < (size * 2))
			{
				valARY = "0" + valARY;
			}
			while (valARY.Length > (size * 2))
			{
				valARY = valARY.Substring(1);
			}

            for(int i=0; i<result.Length; i++)
            {
                result[i]=Convert.ToByte(valARY.Substring((i<<1), 2), 16);
            }

			if (!isMinus)
			{
				switch (overflow)
				{
					case (PS_OF.yes):
						result[size - 1] |= DEF_ECR.PS_PLUS_OF;
						break;
					default:
						result[size - 1] |= DEF_ECR.PS_PLUS;
						break;
				}
			}
			else
			{
				switch (overflow)
				{
					case (PS_OF.yes):
						result[size - 1] |= DEF_ECR.PS_MINUS_OF;
						break;
					default:
						result[size - 1] |= DEF_ECR.PS_MINUS;
						break;
				}
			}
			return (result);
		}


		/// <summary>
		/// Same layout with no overflow choice; PS_PLUS is 0, so positive values keep the zero
		/// nibble, and only negatives get a flag ORed in.
		/// </summary>
		public static byte[] ToBytesPS(int size, long value)
        {
            bool isMinus=false;
            byte[] result=new byte[size];
            string valARY = value.ToString();
            if (valARY[0] == '-')
            {
                isMinus = true;
                valARY=valARY.Substring(1);
            }
            valARY=valARY + "0";

            while (valARY.Length < (size*2))
            {
                valARY = "0" + valARY;
            }
            while (valARY.Length > (size*2))
            {
                valARY = valARY.Substring(1);
            }

            for(int i=0; i<result.Length; i++)
            {
                result[i]=Convert.ToByte(valARY.Substring((i<<1), 2), 16);
            }

            if (isMinus)
            {
                result[size - 1] |= DEF_ECR.PS_MINUS;
            }
            return (result);
        }
		public static byte[] ToBytesPS(int size, decimal value, PS_OF overflow)
		{
			bool isMinus = false;
			byte[] result = new byte[size];
			// Invariant culture keeps the separator a '.', so the cut below drops any fraction
			// before the sign and digits are handled as in the long overload.
			string valARY = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			int pos_point = valARY.IndexOf('.');
			if(pos_point>0)
			{
				valARY = valARY.Substring(0, pos_point);
			}

			if (valARY[0] == '-')
			{
				isMinus = true;
				valARY = valARY.Substring(1);
			}
			valARY = valARY + "0";

			while (valARY.Length < (size * 2))
			{
				valARY = "0" + valARY;
			}
			while (valARY.Length > (size * 2))
			{
				valARY = valARY.Substring(1);
			}

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = Convert.ToByte(valARY.Substring((i << 1), 2), 16);
			}

			if (!isMinus)
			{
				switch (overflow)
				{
					case (PS_OF.yes):
						result[size - 1] |= DEF_ECR.PS_PLUS_OF;
						break;
					default:
						result[size - 1] |= DEF_ECR.PS_PLUS;
						break;
				}
			}
			else
			{
				switch (overflow)
				{
					case (PS_OF.yes):
						result[size - 1] |= DEF_ECR.PS_MINUS_OF;
						break;
					default:
						result[size - 1] |= DEF_ECR.PS_MINUS;
						break;
				}
			}
			return (result);
		}


		public static byte[] ToBytesPS(int size, decimal value)
		{
			bool isMinus = false;
			byte[] result = new byte[size];
			string valARY = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			int pos_point = valARY.IndexOf('.');
			if (pos_point > 0)
			{
				valARY = valARY.Substring(0, pos_point);
			}

			if (valARY[0] == '-')
			{
				isMinus = true;
				valARY = valARY.Substring(1);
			}
			valARY = valARY + "0";

			while (valARY.Length < (size * 2))
			{
				valARY = "0" + valARY;
			}
			while (valARY.Length > (size * 2))
			{
				valARY = valARY.Substring(1);
			}

			for (int i = 0; i < result.Length; i++)
			{
				result[i] = Convert.ToByte(valARY.Substring((i << 1), 2), 16);
			}

			if (isMinus)
			{
				result[size - 1] |= DEF_ECR.PS_MINUS;
			}
			return (result);
		}






		/// <summary>
		/// Takes ready-made digit text: odd lengths throw ArgumentException, text longer than
		/// size*2 keeps its leading characters, unlike the numeric overloads, and short text is
		/// zero-padded on the left, so size 3 with 1234 gives {0x00, 0x12, 0x34}.
		/// </summary>
		public static byte[] ToBytesP(int size, string number_str)
		{
			if ((number_str.Length % 2) == 1)
			{
				throw(new ArgumentException());
			}

			string valARY = number_str;
			if (valARY.Length > (size * 2))
			{
				valARY = valARY.Substring(0, (size * 2));
			}
			while (valARY.Length < (size * 2))
			{
				valARY = "0" + valARY;
			}

			byte[] result = new byte[size];
			for (int i = 0; i < result.Length; i++)
			{
				// Each pair is read as hex, so the letters A to F are stored as nibbles rather
				// than rejected.
				result[i] = Convert.ToByte(valARY.Substring((i << 1), 2), 16);
			}
			return (result);
		}

		/// <summary>
		/// Returns the raw digit text, two characters per byte, and throws EcrFormatException when
		/// TextAnalyzer.IsNumberFFString rejects it.
		/// </summary>
		public static string ToStringP(byte[] bcd_code)
		{
			string strvalue=string.Empty;

			for (int i = 0; i < bcd_code.Length; i++)
			{
				strvalue += bcd_code[i].ToString("X2");
			}

			if (!TextAnalyzer.IsNumberFFString(strvalue))
			{
				throw(new EcrFormatException(EcrFormatExceptionType.type_p, "BCD Binary is Invalid."));
			}
			return (strvalue);
		}
	

	}
}
