/*
 * Converts between PC characters and the printer's single-byte codes using one static table of
 * code/character pairs. CharToByte and ByteToChar each test the '_' / 0xff escape pair first, then
 * scan the table from the top and return the first match. Table order therefore decides which
 * entry wins when a character appears twice. Anything not found falls back to the padding pair, a
 * space or byte 0x20, so neither direction throws and unmapped input quietly becomes spaces.
 */
namespace EcrDataCtrl.Format
{
    //-------------------------------------------------------------------
    // プリンタ文字セット変換クラス
    // 表字 特殊文字 フォントＡキャラクターセット
    //-------------------------------------------------------------------
    internal class EcrCharSet
    {
        //-------------------------------------------------------------------
        //
        // 文字列 <=> バイト列
        //
        //-------------------------------------------------------------------
        public static byte NullCode = 0x00;
        /// <summary>
        /// Pairs with NullCode and matches the table's first entry, so '\0' and 0x00 convert into
        /// each other in both directions.
        /// </summary>
        public static char NullChar = '\0';
        /// <summary>
        /// Byte CharToByte returns for any character without a table entry, e.g. a kanji character
        /// becomes 0x20.
        /// </summary>
        public static byte PaddingCode = 0x20;
        /// <summary>
        /// Character ByteToChar returns for any byte without an entry, such as 0x01 to 0x1f or 0xc0
        /// to 0xc9, which the table skips.
        /// </summary>
        public static char PaddingChar = ' ';
        /// <summary>
        /// Both methods compare against this pair before scanning the table. WideEscapeChar is a
        /// public writable static, so reassigning it changes which character maps to 0xff, while
        /// the table keeps its own 0xff/'_' entry.
        /// </summary>
        private static byte WideEscapeCode = 0xff;
        public static char WideEscapeChar = '_';
        /// <summary>
        /// Immutable pair of one printer byte and its PC character; the readonly fields keep each
        /// entry fixed once the static array is built.
        /// </summary>
        private struct CodeMap
        {
            public readonly byte ecr_code;
            public readonly char pc_char;
            public CodeMap(byte e, char c)
            {
                this.ecr_code = e;
                this.pc_char = c;
            }
        }

        /// <summary>
        /// Searched linearly from the first entry, so each conversion may pass over about two
        /// hundred entries. The 0xff/'_' entry sits in the 0x5x block and there is no 0x5f entry,
        /// so byte 0x5f decodes to a space. '=' appears at both 0x3d and 0xf2: ByteToChar(0xf2)
        /// gives '=', but CharToByte('=') stops at 0x3d first, so no character encodes to 0xf2.
        /// </summary>
        private static readonly CodeMap[] table = new CodeMap[]
        {
            new CodeMap(0x00, '\0'),

            new CodeMap(0x20, ' '),
            new CodeMap(0x21, '!'),
            new CodeMap(0x22, '"'),
            new CodeMap(0x23, '#'),
            new CodeMap(0x24, '$'),
            new CodeMap(0x25, '%'),
            new CodeMap(0x26, '&'),
            new CodeMap(0x27, '\''),
            new CodeMap(0x28, '('),
            new CodeMap(0x29, ')'),
            new CodeMap(0x2a, '*'),
            new CodeMap(0x2b, '+'),
            new CodeMap(0x2c, ','),
            new CodeMap(0x2d, '-'),
            new CodeMap(0x2e, '.'),
            new CodeMap(0x2f, '/'),

            new CodeMap(0x30, '0'),
            new CodeMap(0x31, '1'),
            new CodeMap(0x32, '2'),
            new CodeMap(0x33, '3'),
            new CodeMap(0x34, '4'),
            new CodeMap(0x35, '5'),
            new CodeMap(0x36, '6'),
            new CodeMap(0x37, '7'),
            new CodeMap(0x38, '8'),
            new CodeMap(0x39, '9'),
            new CodeMap(0x3a, ':'),
            new CodeMap(0x3b, ';'),
            new CodeMap(0x3c, '<'),
            new CodeMap(0x3d, '='),
            new CodeMap(0x3e, '>'),
            new CodeMap(0x3f, '?'),

            new CodeMap(0x40, '@'),
            new CodeMap(0x41, 'A'),
            new CodeMap(0x42, 'B'),
            new CodeMap(0x43, 'C'),
            new CodeMap(0x44, 'D'),
            new CodeMap(0x45, 'E'),
            new CodeMap(0x46, 'F'),
            new CodeMap(0x47, 'G'),
            new CodeMap(0x48, 'H'),
            new CodeMap(0x49, 'I'),
            new CodeMap(0x4a, 'J'),
            new CodeMap(0x4b, 'K'),
            new CodeMap(0x4c, 'L'),
            new CodeMap(0x4d, 'M'),
            new CodeMap(0x4e, 'N'),
            new CodeMap(0x4f, 'O'),

            new CodeMap(0x50, 'P'),
            new CodeMap(0x51, 'Q'),
            new CodeMap(0x52, 'R'),
            new CodeMap(0x53, 'S'),
            new CodeMap(0x54, 'T'),
            new CodeMap(0x55, 'U'),
            new CodeMap(0x56, 'V'),
            new CodeMap(0x57, 'W'),
            new CodeMap(0x58, 'X'),
            new CodeMap(0x59, 'Y'),
            new CodeMap(0x5a, 'Z'),
            new CodeMap(0x5b, '['),
            new CodeMap(0x5c, '\\'),
            new CodeMap(0x5d, ']'),
            new CodeMap(0x5e, '^'),
            new CodeMap(0xff, '_'),

            new CodeMap(0x60, '`'),
            new CodeMap(0x61, 'a'),
            new CodeMap(0x62, 'b'),
            new CodeMap(0x63, 'c'),
            new CodeMap(0x64, 'd'),
            new CodeMap(0x65, 'e'),
            new CodeMap(0x66, 'f'),
            new CodeMap(0x67, 'g'),
            new CodeMap(0x68, 'h'),
            new CodeMap(0x69, 'i'),
            new CodeMap(0x6a, 'j'),
            new CodeMap(0x6b, 'k'),
            new CodeMap(0x6c, 'l'),
            new CodeMap(0x6d, 'm'),
            new CodeMap(0x6e, 'n'),
            new CodeMap(0x6f, 'o'),

            new CodeMap(0x70, 'p'),
            new CodeMap(0x71, 'q'),
            new CodeMap(0x72, 'r'),
            new CodeMap(0x73, 's'),
            new CodeMap(0x74, 't'),
            new CodeMap(0x75, 'u'),
            new CodeMap(0x76, 'v'),
            new CodeMap(0x77, 'w'),
            new CodeMap(0x78, 'x'),
            new CodeMap(0x79, 'y'),
            new CodeMap(0x7a, 'z'),
            new CodeMap(0x7b, '{'),
            new CodeMap(0x7c, '|'),
            new CodeMap(0x7d, '}'),
            new CodeMap(0x7e, '~'),
            new CodeMap(0x7f, '⌂'),

            // 表字領域
        
            // フォントA　キャラクタセット　０
            new CodeMap(0x80, 'Ç'),
            new CodeMap(0x81, 'ü'),
            new CodeMap(0x82, 'é'),
            new CodeMap(0x83, 'â'),
            new CodeMap(0x84, 'ä'),
            new CodeMap(0x85, 'à'),
            new CodeMap(0x86, 'å'),
            new CodeMap(0x87, 'ç'),
            new CodeMap(0x88, 'ê'),
            new CodeMap(0x89, 'ë'),
            new CodeMap(0x8a, 'è'),
            new CodeMap(0x8b, 'ï'),
            new CodeMap(0x8c, 'î'),
            new CodeMap(0x8d, 'ì'),
            new CodeMap(0x8e, 'Ä'),
            new CodeMap(0x8f, 'Å'),

            // フォントA　キャラクタセット　１
            new CodeMap(0x90, 'É'),
            new CodeMap(0x91, 'æ'),
            new CodeMap(0x92, 'Æ'),
            new CodeMap(0x93, 'ô'),
            new CodeMap(0x94, 'ö'),
            new CodeMap(0x95, 'ò'),
            new CodeMap(0x96, 'û'),
            new CodeMap(0x97, 'ù'),
            new CodeMap(0x98, 'ÿ'),
            new CodeMap(0x99, 'Ö'),
            new CodeMap(0x9a, 'Ü'),
            new CodeMap(0x9b, 'ø'),
            new CodeMap(0x9c, '£'),
            new CodeMap(0x9d, 'Ø'),
            new CodeMap(0x9e, '×'),
            new CodeMap(0x9f, 'ƒ'),

            // フォントA　キャラクタセット　２
            new CodeMap(0xa0, 'á'),
            new CodeMap(0xa1, 'í'),
            new CodeMap(0xa2, 'ó'),
            new CodeMap(0xa3, 'ú'),
            new CodeMap(0xa4, 'ñ'),
            new CodeMap(0xa5, 'Ñ'),
            new CodeMap(0xa6, 'ª'),
            new CodeMap(0xa7, 'º'),
            new CodeMap(0xa8, '¿'),
            new CodeMap(0xa9, '®'),
            new CodeMap(0xaa, 'č'),
            new CodeMap(0xab, '½'),
            new CodeMap(0xac, '¼'),
            new CodeMap(0xad, '¡'),
            new CodeMap(0xae, '«'),
            new CodeMap(0xaf, '»'),

            // フォントA　キャラクタセット　３
            new CodeMap(0xb0, '░'),
            new CodeMap(0xb1, '▒'),
            new CodeMap(0xb2, '▓'),
            new CodeMap(0xb3, '│'),
            new CodeMap(0xb4, 'ď'),
            new CodeMap(0xb5, 'Á'),
            new CodeMap(0xb6, 'Â'),
            new CodeMap(0xb7, 'À'),
            new CodeMap(0xb8, '©'),
            new CodeMap(0xb9, 'ĕ'),
            new CodeMap(0xba, '║'),
            new CodeMap(0xbb, 'ň'),
            new CodeMap(0xbc, 'ř'),
            new CodeMap(0xbd, '¢'),
            new CodeMap(0xbe, '¥'),
            new CodeMap(0xbf, 'š'),

            // フォントA　キャラクタセット　４
            new CodeMap(0xca, 'Ř'),
            new CodeMap(0xcb, '↑'),
            new CodeMap(0xcc, '↓'),
            new CodeMap(0xcd, '═'),
            new CodeMap(0xce, 'Ů'),
            new CodeMap(0xcf, '¤'),

            new CodeMap(0xd0, 'ð'),
            new CodeMap(0xd1, 'Ð'),
            new CodeMap(0xd2, 'Ê'),
            new CodeMap(0xd3, 'Ë'),
            new CodeMap(0xd4, 'È'),
            new CodeMap(0xd5, '€'),
            new CodeMap(0xd6, 'Í'),
            new CodeMap(0xd7, 'Î'),
            new CodeMap(0xd8, 'Ï'),
            new CodeMap(0xd9, 'Ž'),
            new CodeMap(0xda, '┌'),
            new CodeMap(0xdb, '█'),
            new CodeMap(0xdc, '▄'),
            new CodeMap(0xdd, '¦'),
            new CodeMap(0xde, 'Ì'),
            new CodeMap(0xdf, '▀'),

            new CodeMap(0xe0, 'Ó'),
            new CodeMap(0xe1, 'ß'),
            new CodeMap(0xe2, 'Ô'),
            new CodeMap(0xe3, 'Ò'),
            new CodeMap(0xe4, 'õ'),
            new CodeMap(0xe5, 'Õ'),
            new CodeMap(0xe6, 'µ'),
            new CodeMap(0xe7, 'þ'),
            new CodeMap(0xe8, 'Þ'),
            new CodeMap(0xe9, 'Ú'),
            new CodeMap(0xea, 'Û'),
            new CodeMap(0xeb, 'Ù'),
            new CodeMap(0xec, 'ý'),
            new CodeMap(0xed, 'Ý'),
            new CodeMap(0xee, '¯'),
            new CodeMap(0xef, '´'),

            new CodeMap(0xf0, '\u00AD'),
            new CodeMap(0xf1, '±'),
            new CodeMap(0xf2, '='),
            new CodeMap(0xf3, '¾'),
            new CodeMap(0xf4, '¶'),
            new CodeMap(0xf5, '§'),
            new CodeMap(0xf6, '÷'),
            new CodeMap(0xf7, '¸'),
            new CodeMap(0xf8, '°'),
            new CodeMap(0xf9, '¨'),
            new CodeMap(0xfa, '·'),
            new CodeMap(0xfb, '¹'),
            new CodeMap(0xfc, '³'),
            new CodeMap(0xfd, '²'),
            new CodeMap(0xfe, '■')
        };

        //-------------------------------------------------------------------
        /// <summary>
        /// プリンタ文字を変換する。
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static byte CharToByte(char c)
        {
            // The escape test comes before the scan, so the result for the escape character
            // depends on WideEscapeChar rather than on where the table's 0xff entry sits.
            if (c == WideEscapeChar)
            {
                return WideEscapeCode;
            }
            // First match wins, e.g. 'A' stops at the 0x41 entry and 'Ç' at 0x80.
            foreach (var p in table)
            {
                if (p.pc_char == c)
                {
                    return p.ecr_code;
                }
            }
            // Reached only for characters the table lacks; the caller gets a space byte instead of
            // an error, so nothing signals that the conversion lost information.
            return PaddingCode;
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// ＰＯＳ文字を変換する。
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static char ByteToChar(byte b)
        {
            // Mirrors CharToByte: 0xff is answered before the table is scanned.
            if (b == WideEscapeCode)
            {
                return WideEscapeChar;
            }
            // Each byte appears at most once in the table, e.g. 0x9c returns '£' and 0x41 returns
            // 'A'.
            foreach (var p in table)
            {
                if (p.ecr_code == b)
                {
                    return p.pc_char;
                }
            }
            // Bytes with no entry, such as 0x10, 0x5f or 0xc3, come back as a space, so decoding
            // and then re-encoding them yields 0x20.
            return PaddingChar;
        }
    }
}
