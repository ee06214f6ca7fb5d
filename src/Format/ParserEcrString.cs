/*
 * Converts between strings and fixed-size byte fields through EcrCharSet, one byte per character.
 * Reading stops at the first NullChar. Writing fills the field with PaddingCode, drops trailing
 * WideEscapeChar characters, turns each escape in a run except the last into a space, copies what
 * fits, and adds NullCode when room is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EcrDataCtrl.Format
{
	class ParserEcrString
	{
		public static Int32 GetBinarySize(string value)
		{
			// Counts characters, matching the one byte per character that ToBytes writes.
			return (value.ToCharArray().Length);
		}

		public static string ToString(byte[] binay)
		{
			Char[] valArray = new Char[binay.Length];
			for (int i = 0; i < binay.Length; i++)
			{
				valArray[i] = EcrCharSet.ByteToChar(binay[i]);
			}
			// The text ends at the first null character; without one the whole array is used.
			int nullposition = Array.IndexOf<Char>(valArray, EcrCharSet.NullChar);
			if (nullposition < 0)
			{
				nullposition = valArray.Length;
			}
			return (new String(valArray, 0, nullposition));
		}




		public static byte[] ToBytes(Int32 size, string value)
		{
			byte[] result = new byte[size];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = EcrCharSet.PaddingCode;
			}

			Char[] valArray = value.ToCharArray();

			//////////////////////////////////////////////////
			/// Remove Right(End) WideCharacter
			///
			for (int i = (value.Length - 1); i >= 0; i--)
			{
				// Runs from the end and stops at the first character that is not the escape, so
				// only a trailing run is removed.
				if (!valArray[i].Equals(EcrCharSet.WideEscapeChar))
				{
					break;
				}
				value = value.Remove(i, 1);
				valArray = value.ToCharArray();
			}

			//////////////////////////////////////////////////
			/// Expand WideCharacter
			///
			Boolean bFlag = false;
			for (int i = 0; i < value.Length; i++)
			{
				if (valArray[i].Equals(EcrCharSet.WideEscapeChar))
				{
					// In a run of escapes the one before the current position becomes a space, so
					// with E as the escape, AEEB becomes A EB; the length is unchanged and bFlag
					// stays set for the rest of the run.
					if (bFlag)
					{
						if (i == 1)
						{
							value = " " + value.Substring(i);
						}
						else
						{
							value = value.Substring(0, i - 1) + " " + value.Substring(i);
						}
						valArray = value.ToCharArray();
					}
					else
					{
						bFlag = true;
					}
				}
				else
				{
					bFlag = false;
				}
			}


			int size_max = Math.Min(result.Length, valArray.Length);
			for (int i = 0; i < size_max; i++)
			{
				result[i] = EcrCharSet.CharToByte(valArray[i]);
			}
			// Shorter text gets one NullCode after it and the rest stays PaddingCode, so size 5
			// with AB gives A, B, null, padding, padding; text that fills or exceeds the size is
			// cut with no terminator.
			if (size_max < result.Length)
			{
				result[size_max] = EcrCharSet.NullCode;
			}
			return (result);
		}
	}
}
