/*
 * Names shared by the data-format code: XML element and attribute names for files, blocks,
 * records, fields and tables, the prefix used for hex text in XML, and byte constants for packed
 * decimal values.
 */
namespace EcrDataCtrl.Format
{
    class DEF_TAG_BASE
    {
        public const string E_FILE   = "FILE";
        public const string E_BLOCK  = "BLOCK";
        public const string E_RECORD = "RECORD";
        public const string E_FIELD  = "FIELD";
        public const string E_TYPE = "TYPE";

        public const string A_FILE_NO  = "FILE_NO";
        public const string A_FILE_NAME  = "FILE_NAME";
		public const string A_FILE_MAX_BLK = "MAX_BLOCK_NUM";
		public const string A_FILE_MAX_RCD = "MAX_RECORD_NUM";
		/// <summary>
		/// A_FILE_VER and A_TABLE_VER share the text VERSION, so the same attribute name appears on
		/// both element kinds.
		/// </summary>
		public const string A_FILE_VER = "VERSION";
        public const string A_BLOCK_NO = "BLOCK_NO";
        public const string A_FIELD_NO = "FIELD_NO";
        public const string A_FIELD_NAME = "CONTENTS";
        public const string E_TABLE = "TABLE";
        public const string A_TABLE_NO = "TABLE_NO";
        public const string A_TABLE_NAME = "TABLE_NAME";
		public const string A_TABLE_VER = "VERSION";
        public const string A_ARY_ID = "id";
		public const string A_PS_OVERFLOW = "overflow";

	}

	class DEF_XML
	{
		public const string HEX_PREFIX = "0x";
	}

	class DEF_ECR
	{
		public const string VERSION = "A207U";
		/// <summary>
		/// These four flags fill the low nibble of the last byte of a signed packed-decimal value;
		/// ParserEcrBCD reads the sign and overflow state from that nibble and writes it back
		/// there.
		/// </summary>
		public const byte PS_PLUS = 0x00;
		public const byte PS_MINUS = 0x0D;
		public const byte PS_PLUS_OF = 0x0A;
		public const byte PS_MINUS_OF = 0x0B;
	}

	class DEF_COMM
	{
		public const int FDS_BIN_SIZE = 89;
		public const int MAX_FIELD_LEN = 79;
	}
}
