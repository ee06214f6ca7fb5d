/*
 * Checks whether strings have the form of hex, signed or unsigned decimal, or digits mixed with F.
 * It works one character at a time and never parses the text into a number, so there is no length
 * limit and no overflow. The length-checked hex test compares the total length and then calls the
 * plain hex test. The signed decimal test passes strings without a minus sign to the unsigned one.
 * The public methods expect a non-null string, since each reads Length.
 */
using System;

namespace EcrDataCtrl.Format
{
    /// <summary>
    /// ECRデータフォーマットライブラリ内部で利用する文字列解析用クラスです。
    /// </summary>
    class TextAnalyzer
    {
        private static readonly char[] hex_char = new char[] { 'a', 'b', 'c', 'd', 'e', 'f', 'A', 'B', 'C', 'D', 'E', 'F' };

        public static bool IsHexStringWithPrefix(string target, int str_len_without_prefix)
        {

            // The length includes the prefix. With str_len_without_prefix 2, only 4-character
            // strings such as 0x1F go on to the content check.
            if (target.Length != "0x".Length + str_len_without_prefix)
            {
                return false;
            }

            return IsHexStringWithPrefix(target);
        }

        public static bool IsHexStringWithPrefix(string target)
        {
            // 桁有り16進数文字列の最小長3文字（0x0）未満は、桁有り16進数文字列ではない。
            if (target.Length < 0x03)
            {
                return false;
            }


            // Only a lower-case 0x prefix is accepted, so 0X1F fails; the digits after the prefix
            // may be either case.
            if (!target.StartsWith("0x"))
            {
                return false;
            }

            for (int iLoop = "0x".Length; iLoop < target.Length; ++iLoop)
            {
                if (!(IsHexNumberChar(target[iLoop])))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 有効な符号付10進数文字列かを判定する。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsDecimalString(string target)
        {
            if (target == string.Empty || target.Length == 0)
            {
                return false;
            }

            // マイナス符号なら桁数チェック

            if (target[0] != '-')
            {
                return IsNaturalNumberString(target);
            }

            // A lone minus sign is rejected; -12 passes and -1a fails.
            if (target.Length < 2)
            {
                return false;
            }

            for (int iLoop = 1; iLoop < target.Length; ++iLoop)
            {
                // Char.IsDigit accepts any Unicode decimal digit, not only 0-9, and so does the
                // unsigned check below.
                if (!Char.IsDigit(target, iLoop))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 有効な符号なし10進数文字列かを判定する。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsNaturalNumberString(string target)
        {

            if (target == string.Empty || target.Length == 0)
            {
                return false;
            }

            for (int iLoop = 0; iLoop < target.Length; ++iLoop)
            {
                if (!Char.IsDigit(target, iLoop))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 数字と「F」だけから成る文字列かを判定する。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsNumberFFString(string target)
        {

            if (target == string.Empty || target.Length == 0)
            {
                return false;
            }

            for (int iLoop = 0; iLoop < target.Length; ++iLoop)
            {
                // Only upper-case F is skipped: 12F4 passes and 12f4 fails.
                if(target.Substring(iLoop, 1) == "F")
                {
                    continue;
                }
                else if (!Char.IsDigit(target, iLoop))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool IsHexNumberChar(char c)
        {


            if (Char.IsDigit(c))
            {
                return true;
            }

            foreach (char hexChar in hex_char)
            {
                if (hexChar == c)
                {
                    return true;
                }

            }
            return false;
        }
    }
}
