using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData {
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_Optional : TABLE_BASE {
        [XmlElement(ElementName = "FUNCTION_PROHIBIT", Type = typeof(TV_Optional_func_prohibit))]
        public TV_Optional_func_prohibit function_prohibit;
        [XmlElement(ElementName = "FUNCTION_SELECT", Type = typeof(TV_Optional_func_select))]
        public TV_Optional_func_select function_select;
        [XmlElement(ElementName = "PRINT_SELECT", Type = typeof(TV_Optional_print_select))]
        public TV_Optional_print_select print_select;
        [XmlElement(ElementName = "REPORT_SKIP", Type = typeof(TV_Optional_report_skip))]
        public TV_Optional_report_skip report_skip;
        [XmlElement(ElementName = "SECRET_OPXZ", Type = typeof(V_C_P2))]
        public V_C_P2 secret_opxz;
        [XmlElement(ElementName = "SECRET_X2Z2", Type = typeof(V_C_P2))]
        public V_C_P2 secret_x2z2;
        [XmlElement(ElementName = "SECRET_X1", Type = typeof(V_C_P2))]
        public V_C_P2 secret_x1;
        [XmlElement(ElementName = "SECRET_Z1", Type = typeof(V_C_P2))]
        public V_C_P2 secret_z1;
        [XmlElement(ElementName = "SECRET_FLASH", Type = typeof(V_C_P2))]
        public V_C_P2 secret_flash;
        [XmlElement(ElementName = "SECRET_VOID", Type = typeof(V_C_P2))]
        public V_C_P2 secret_void;
        [XmlElement(ElementName = "SECRET_PGM", Type = typeof(V_C_P2))]
        public V_C_P2 secret_pgm;
        [XmlElement(ElementName = "SECRET_SD", Type = typeof(V_C_P2))]
        public V_C_P2 secret_sd;
        [XmlElement(ElementName = "SCREEN_SAVER", Type = typeof(V_C_P1))]
        public V_C_P1 screen_save_time;
        [XmlElement(ElementName = "PSAVE_AT_TIME", Type = typeof(V_C_ENUM_BN1<TableDataEnum.AnswerYn>))]
        public V_C_ENUM_BN1<TableDataEnum.AnswerYn> psave_at_time;
        /// <summary>
        /// Binary layout for this table comes from S_Optional, so the byte order of the nested
        /// value classes must agree with that structure.
        /// </summary>
        protected override Type StructType {
            get {
                return (typeof(S_Optional));
            }
        }
    }

    public class TV_Optional_func_prohibit : EcrBinaryIO, IValueClass {
        [XmlElement(ElementName = "RA_ENTRY", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> ra_entry;
        [XmlElement(ElementName = "PO_ENTRY", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> po_entry;
        [XmlElement(ElementName = "REFUND_ENTRY", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> refund_entry;
        [XmlElement(ElementName = "VOID_NOT_ISSUED", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> void_not_issued;
        [XmlElement(ElementName = "SUBTOTAL_VOID", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> subtotal_void;
        [XmlElement(ElementName = "NOSALE_ENTRY", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> no_sale;
        [XmlElement(ElementName = "EDIT_PRINT_DISPLAY", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> edit_print_display;
        [XmlElement(ElementName = "NONADD", Type = typeof(V_C_enum<TableDataEnum.StateEd>))]
        public V_C_enum<TableDataEnum.StateEd> nonadd;
        [XmlElement(ElementName = "TAX_DELETE", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> tax_delete;
        [XmlElement(ElementName = "MANUAL_TAX", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> manual_tax;

        /// <summary>
        /// Each field takes one whole byte (bit offset 0, width 8). data must hold at least 11
        /// bytes or the indexing throws IndexOutOfRangeException.
        /// </summary>
        internal override void setBinary(byte[] data) {
            ra_entry.setBitData(data[0], 0, 8);
            po_entry.setBitData(data[1], 0, 8);
            refund_entry.setBitData(data[2], 0, 8);
            void_not_issued.setBitData(data[3], 0, 8);
            subtotal_void.setBitData(data[4], 0, 8);
            // Byte 5 of the 11-byte block is never read or written here; on output it stays zero
            // because the array is freshly allocated and cleared.
            no_sale.setBitData(data[6], 0, 8);
            edit_print_display.setBitData(data[7], 0, 8);
            nonadd.setBitData(data[8], 0, 8);
            tax_delete.setBitData(data[9], 0, 8);
            manual_tax.setBitData(data[10], 0, 8);
        }

        /// <summary>
        /// The returned length must equal Size, because callers size the binary record from Size;
        /// change both together.
        /// </summary>
        internal override byte[] getBinary() {
            byte[] d = new byte[11];
            Array.Clear(d, 0, d.Length);
            d[0] = ra_entry.getBitData(0, 8);
            d[1] = po_entry.getBitData(0, 8);
            d[2] = refund_entry.getBitData(0, 8);
            d[3] = void_not_issued.getBitData(0, 8);
            d[4] = subtotal_void.getBitData(0, 8);
            // Index 5 is skipped, so getBinary always emits zero there and a round trip through
            // this class drops whatever the register had in that byte.
            d[6] = no_sale.getBitData(0, 8);
            d[7] = edit_print_display.getBitData(0, 8);
            d[8] = nonadd.getBitData(0, 8);
            d[9] = tax_delete.getBitData(0, 8);
            d[10] = manual_tax.getBitData(0, 8);

            return d;
        }

        /// <summary>
        /// Kept equal to the length of the array built in getBinary, including the unused byte at
        /// index 5.
        /// </summary>
        internal override int Size {
            get {
                return 11;
            }
        }
    }

    public class TV_Optional_func_select : EcrBinaryIO, IValueClass {
        [XmlElement(ElementName = "EJ_FULL", Type = typeof(V_C_enum<TableDataEnum.FileFull>))]
        public V_C_enum<TableDataEnum.FileFull> ej_full;
        [XmlElement(ElementName = "KEY00_USAGE", Type = typeof(V_C_enum<TableDataEnum.Key00Usage>))]
        public V_C_enum<TableDataEnum.Key00Usage> key00Usage;
        [XmlElement(ElementName = "PRICE_ENTRY_ISBN_ISSN", Type = typeof(V_C_enum<TableDataEnum.PriceEntry>))]
        public V_C_enum<TableDataEnum.PriceEntry> price_entry_isbn_issn;

        /// <summary>
        /// One byte per field, in XML element order; data needs at least 3 bytes.
        /// </summary>
        internal override void setBinary(byte[] data) {
            ej_full.setBitData(data[0], 0, 8);
            key00Usage.setBitData(data[1], 0, 8);
            price_entry_isbn_issn.setBitData(data[2], 0, 8);
        }
        internal override byte[] getBinary() {
            byte[] d = new byte[3];
            Array.Clear(d, 0, d.Length);
            d[0] = ej_full.getBitData(0, 8);
            d[1] = key00Usage.getBitData(0, 8);
            d[2] = price_entry_isbn_issn.getBitData(0, 8);
            return d;
        }
        internal override int Size {
            get {
                return 3;
            }
        }
    }

    public class TV_Optional_print_select : EcrBinaryIO, IValueClass {
        [XmlElement(ElementName = "NUMBER_OF_PURCHASES", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> number_of_purchases;
        [XmlElement(ElementName = "TIME", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> time;
        [XmlElement(ElementName = "JOURNAL", Type = typeof(V_C_enum<TableDataEnum.JournalSelect>))]
        public V_C_enum<TableDataEnum.JournalSelect> journal;
        [XmlElement(ElementName = "EJ_LETTER_SIZE", Type = typeof(V_C_enum<TableDataEnum.LetterSize>))]
        public V_C_enum<TableDataEnum.LetterSize> ej_letter_size;
        [XmlElement(ElementName = "SAVE_SALES_Z1", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> save_sales_z1;
        [XmlElement(ElementName = "SAVE_EJ_Z1", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> save_ej_z1;
        [XmlElement(ElementName = "SAVE_ALL_Z1", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> save_all_z1;
        [XmlElement(ElementName = "EJ_DATA_CLEAR", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> ej_clear_z1;
        [XmlElement(ElementName = "TAX_PRINT_FORMAT", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> tax_print_format;
        [XmlElement(ElementName = "TAX_PRINTING_WHEN_GEST_VAT", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> gst_tax_print;
        [XmlElement(ElementName = "GST_EXEMPT_PRINT_ON_XZ", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> gst_exempt_on_xz;

        /// <summary>
        /// Eleven consecutive bytes map one-to-one onto the eleven fields, in declaration order.
        /// </summary>
        internal override void setBinary(byte[] data) {
            number_of_purchases.setBitData(data[0], 0, 8);
            time.setBitData(data[1], 0, 8);
            journal.setBitData(data[2], 0, 8);
            ej_letter_size.setBitData(data[3], 0, 8);
            save_sales_z1.setBitData(data[4], 0, 8);
            save_ej_z1.setBitData(data[5], 0, 8);
            save_all_z1.setBitData(data[6], 0, 8);
            ej_clear_z1.setBitData(data[7], 0, 8);
            tax_print_format.setBitData(data[8], 0, 8);
            gst_tax_print.setBitData(data[9], 0, 8);
            gst_exempt_on_xz.setBitData(data[10], 0, 8);
        }
        internal override byte[] getBinary() {
            byte[] d = new byte[11];
            Array.Clear(d, 0, d.Length);
            d[0] = number_of_purchases.getBitData(0, 8);
            d[1] = time.getBitData(0, 8);
            d[2] = journal.getBitData(0, 8);
            d[3] = ej_letter_size.getBitData(0, 8);
            d[4] = save_sales_z1.getBitData(0, 8);
            d[5] = save_ej_z1.getBitData(0, 8);
            d[6] = save_all_z1.getBitData(0, 8);
            d[7] = ej_clear_z1.getBitData(0, 8);
            d[8] = tax_print_format.getBitData(0, 8);
            d[9] = gst_tax_print.getBitData(0, 8);
            d[10] = gst_exempt_on_xz.getBitData(0, 8);
            return d;
        }
        internal override int Size {
            get {
                return 11;
            }
        }
    }

    public class TV_Optional_report_skip : EcrBinaryIO, IValueClass {
        [XmlElement(ElementName = "HOURLY", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> hourly;
        [XmlElement(ElementName = "PLU", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> plu;
        [XmlElement(ElementName = "DEPT", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> dept;
        [XmlElement(ElementName = "TRANSACTION", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> transaction;
        [XmlElement(ElementName = "CLERK", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> clerk;

        /// <summary>
        /// Byte 0 of the 6-byte block is never read; only indexes 1 to 5 map to fields, and the
        /// assignment order here has no effect because each field reads its own byte.
        /// </summary>
        internal override void setBinary(byte[] data) {
            clerk.setBitData(data[5], 0, 8);
            transaction.setBitData(data[4], 0, 8);
            dept.setBitData(data[3], 0, 8);
            plu.setBitData(data[2], 0, 8);
            hourly.setBitData(data[1], 0, 8);
        }
        internal override byte[] getBinary() {
            byte[] d = new byte[6];
            Array.Clear(d, 0, d.Length);
            // Byte 0 is left as zero on output, so the block length stays 6 to match Size even
            // though only five fields are stored.
            d[5] = clerk.getBitData(0, 8);
            d[4] = transaction.getBitData(0, 8);
            d[3] = dept.getBitData(0, 8);
            d[2] = plu.getBitData(0, 8);
            d[1] = hourly.getBitData(0, 8);
            return d;
        }
        internal override int Size {
            get {
                return 6;
            }
        }
    }
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_TrainingClerk : TABLE_BASE {
        [XmlElement(ElementName = "TRAINING_CLERK", Type = typeof(V_C_ARRAY_B<V_C_P1, byte, SIZE_1>))]
        [ArrayValueLen(1)]
        public V_C_ARRAY_B<V_C_P1, byte, SIZE_1>[] clerk;
        protected override Type StructType {
            get {
                return typeof(S_TrainingClerk);
            }
        }
    }
}
namespace EcrDataCtrl.Format.FileData {
    [XmlRoot(ElementName = "FIELD")]
    public class F_AutoKeyText : FIELD_BASE {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_12>))]
        public V_C_X<SIZE_12> text;
        protected override Type StructType {
            get {
                return typeof(S_AutoKeyText);
            }
        }
    }
    [XmlRoot(ElementName = "FIELD1")]
    public class F_ClerkPreset_2 : FIELD_BASE {
        [XmlElement(ElementName = "PASS_CODE", Type = typeof(V_C_P2))]
        public V_C_P2 secret_code;
        [XmlElement(ElementName = "PROGRAM", Type = typeof(FV_ClerkPreset_pgm))]
        public FV_ClerkPreset_pgm program;
        protected override Type StructType {
            get {
                return (typeof(S_ClerkPreset_2));
            }
        }
    }
}
namespace EcrDataCtrl.Format {
    /// <summary>
    /// Array element whose id is a 1-based byte index checked against the length given by L; the
    /// value itself and its binary form are delegated to the inner B.
    /// </summary>
    public class V_C_ARRAY_B<B, T, L> : EcrBinaryIO, IXmlSerializable, IArrayValueClass<byte>, IArrayId<byte>, IValueClass
        where B : EcrTypeBase<T>, IValueClass, IXmlSerializable, new()
        where L : ECR_TYPE_SIZE, new() {
        protected B _inner;
        private byte _id;
        private int _ary_len;

        public byte id {
            get { return _id; }
            set {
                // Valid ids run from 1 to the array length from L. For example, with a length of
                // 5, ids 1 to 5 are accepted, and both 0 and 6 throw OverflowException.
                if (value < 1 || _ary_len < value) {
                    throw new OverflowException();
                }
                _id = value;
            }
        }

        public T Value {
            get {
                return _inner.Value;
            }
            set {
                _inner.Value = value;
            }
        }
        public V_C_ARRAY_B() {
            _inner = new B();
            // The length must be read before any id is set, because the id setter compares against
            // _ary_len; a zero length would reject every id.
            _ary_len = new L().Size;
        }

        public XmlSchema GetSchema() {
            return null;
        }
        public void ReadXml(XmlReader reader) {
            // The id attribute is required: if it is absent, byte.Parse gets null and throws, and
            // a value outside 0 to 255 throws OverflowException before the range check is reached.
            id = byte.Parse(reader.GetAttribute("id"));
            // The attribute is read before the inner reader is called, since that call may move
            // the reader past the element's attributes.
            _inner.ReadXml(reader);
        }
        public void WriteXml(XmlWriter writer) {
            // The attribute has to be written before the inner content, because XmlWriter does not
            // allow attributes after element content.
            writer.WriteAttributeString("id", id.ToString());
            _inner.WriteXml(writer);
        }

        internal override void setBinary(byte[] data) {
            _inner.setBinary(data);
        }
        internal override byte[] getBinary() {
            return _inner.getBinary();
        }
        internal override int Size {
            get { return _inner.Size; }
        }
    }

    /// <summary>
    /// Same as V_C_ARRAY_B, but the id is an enum value converted through EnumConv, with no range
    /// check.
    /// </summary>
    public class V_C_ARRAY_E<B, T, E> : EcrBinaryIO, IXmlSerializable, IArrayValueClass<E>, IArrayId<E>, IValueClass
        where B : EcrTypeBase<T>, IValueClass, IXmlSerializable, new()
        where E : IConvertible {
        protected B _inner;

        public T Value {
            get { return _inner.Value; }
            set { _inner.Value = value; }
        }
        public E id {
            get;
            set;
        }
        public V_C_ARRAY_E() {
            _inner = new B();
        }

        public XmlSchema GetSchema() {
            return null;
        }
        public void ReadXml(XmlReader reader) {
            id = EnumConv.ToEnum<E>(reader.GetAttribute("id"));
            _inner.ReadXml(reader);
        }
        public void WriteXml(XmlWriter writer) {
            writer.WriteAttributeString("id", EnumConv.ToString(id));
            _inner.WriteXml(writer);
        }

        internal override void setBinary(byte[] data) {
            _inner.setBinary(data);
        }
        internal override byte[] getBinary() {
            return _inner.getBinary();
        }
        internal override int Size {
            get { return _inner.Size; }
        }
    }

    /// <summary>
    /// Variant for elements whose id is mapped by XmlSerializer through the attribute rather than
    /// through custom ReadXml and WriteXml.
    /// </summary>
    public abstract class V_C_ARRAY_E<E> : EcrBinaryIO, IArrayValueClass<E>, IArrayId<E>, IValueClass
        where E : IConvertible {
        [XmlAttribute(AttributeName = "id")]
        public E id {
            get;
            set;
        }
    }
}
namespace EcrDataCtrl.SDCard {
    static class SDCardConstants {
        const string ROOT_FOLDER_1 = "SHARP";
        const string ROOT_FOLDER_2 = "ECRER2X7";
        const string FOLDER_SSR = "SSR";
        const string FOLDER_UPDATE = "UPDATE";
        const string FOLDER_ALL = "ALL";
        const string FOLDER_PROGRAM = "PROGRAM";
        const string FOLDER_SALES = "SALES";
        const string FOLDER_EJ = "EJ";
        const string FOLDER_ONLINE = "LOGDATA";
        const string FOLDER_ONLINE_EJ = "EJ";
        internal const int MAX_USER_FOLDER = 200;
        internal const int MAX_FOLDER_NAME_LENGTH = 8;
        static char SEP = Path.DirectorySeparatorChar;
        internal const string EXPORT_FILE_DEPTDT = "DEPTDT";
        internal const string EXPORT_FILE_PLUDT = "PLUDT";
        internal const string EXPORT_FILE_CLERKDT = "CLKDT";
        internal const string EXPORT_FILE_LOGODT = "LOGODT";
        internal const string EXPORT_FILE_TMLOG1TB = "TMLOG1TB";
        internal const string EXPORT_FILE_TMLOG2TB = "TMLOG2TB";
        internal const string EXPORT_FILE_TAXTB = "TAXTB";

        internal const string IMPORT_FILE_SRECORD = "SRECORD.REC";
        internal const string IMPORT_FILE_DEPTCSV = "DEPTX1.CSV";
        internal const string IMPORT_FILE_TRANSCSV = "TRANSX1.CSV";
        internal const string IMPORT_FILE_DEPT_TRANSCSV = "DEPTX1_TRANSX1.CSV";

        /// <summary>
        /// For drive "E" this gives E:\SHARP\ECRER2X7\ on Windows. The drive must be passed as a
        /// letter without a colon.
        /// </summary>
        internal static string getRootPath(string drive) {
            return drive + ":" + SEP + ROOT_FOLDER_1 + SEP + ROOT_FOLDER_2 + SEP;
        }
        internal static List<string> getNewCreateUserFolder() {
            // The last entry is a nested path, LOGDATA\EJ, so the code creating these folders must
            // create intermediate directories.
            List<string> folders = new List<string>() { FOLDER_SSR, FOLDER_UPDATE, FOLDER_ALL, FOLDER_PROGRAM, FOLDER_SALES, FOLDER_EJ, FOLDER_ONLINE + SEP + FOLDER_EJ };
            return folders;
        }
        /// <summary>
        /// Every returned path ends with a separator, so callers append a file name directly; for
        /// example, the user folder "A" gives ...\ECRER2X7\A\PROGRAM\.
        /// </summary>
        internal static string getExportPath(string drive, string userFolder) {
            return getRootPath(drive) + userFolder + SEP + FOLDER_PROGRAM + SEP; ;
        }
        internal static string getQuickBooksPath(string drive, string userFolder) {
            return getRootPath(drive) + userFolder + SEP + FOLDER_SALES + SEP; ;
        }
    }
}
namespace EcrDataCtrl.Job {
    public class RjeSrvModeCommand : JobCommand {
        internal const int RJE_SRV_MODE = 971;
        byte _fileGroupNo;
        string _recordBlockNo;
        string _gluRecordSize;

        public byte fileGroupNo {
            get {
                return this._fileGroupNo;
            }
        }
        public string recordBlockNo {
            get {
                return this._recordBlockNo;
            }
        }
        public string gluRecordSize {
            get {
                return this._gluRecordSize;
            }
        }

        /// <summary>
        /// Parameter 0 is the mode number as four digits, here 0971.
        /// </summary>
        public RjeSrvModeCommand() {
            jobNo = 48;
            // D4 zero-pads to four digits; numbers above 9999 would print wider.
            var modeNo = string.Format("{0:D4}", RJE_SRV_MODE);
            setParam(0, modeNo);

            _fileGroupNo = 0;
            _recordBlockNo = string.Empty;
            _gluRecordSize = string.Empty;
        }

        public bool setFileGroupNo(byte fileGroupNo) {
            bool stat = true;
            this._fileGroupNo = fileGroupNo;
            // Written as two uppercase hex digits, so 10 becomes "0A" and 255 becomes "FF".
            var fg = string.Format("{0:X2}", fileGroupNo);
            setParam(1, fg);
            return stat;
        }
        public void clearRecordBlockNo() {
            this._recordBlockNo = string.Empty;
            setParam(2, this._recordBlockNo);
        }
        public bool setRecordBlockNo(string recordBlockNo) {
            bool stat = true;
            this._recordBlockNo = recordBlockNo;
            setParam(2, this._recordBlockNo);
            return stat;
        }
        public void clearGluRecordSize() {
            this._gluRecordSize = string.Empty;
            setParam(3, this._gluRecordSize);
        }
        public bool setGluRecordSize(string gluRecordSize) {
            bool stat = true;
            this._gluRecordSize = gluRecordSize;
            setParam(3, this._gluRecordSize);
            return stat;
        }
        /// <summary>
        /// Only the file group is checked here; the record block and GLU size checks are separate
        /// methods that callers have to invoke themselves.
        /// </summary>
        public override bool isValid() {
            bool result = true;
            result = isValidFileGroupNo();
            return result;
        }
        public bool isValidFileGroupNo() {
            bool result = false;
            // A group number of 0 is the value set by the constructor, so the command stays
            // invalid until setFileGroupNo is given a nonzero value.
            if (fileGroupNo > 0) {
                result = true;
            }
            return result;
        }
        public bool isValidLengthRecordBlockNo() {
            bool result = false;
            int count = recordBlockNo.Length;
            // An empty string is accepted alongside exactly four characters, so the parameter may
            // simply be left blank.
            if (count == 0 || count == 4) {
                result = true;
            }
            return result;
        }
        public bool isValidCharsGluRecordSize() {
            bool result = hexString.isHexString(gluRecordSize);
            return result;
        }
        public bool isValidLengthGluRecordSize() {
            bool result = false;
            int count = gluRecordSize.Length;
            if (count == 0 || count == 4) {
                result = true;
            }
            return result;
        }
    }
    public class RjePgmModeCommand : JobCommand {
        RjePgmMode.ModeSelect _modeSelect;
        public RjePgmModeCommand() {
            jobNo = 49;
            _modeSelect = RjePgmMode.ModeSelect.vmp1_clear;
        }
        public RjePgmMode.ModeSelect modeSelect {
            set {
                // Parameter 0 carries the enum's integer value in decimal. The default assigned in
                // the constructor bypasses this setter, so no parameter is set until modeSelect is
                // assigned.
                setParam(0, ((int)value).ToString());
                _modeSelect = value;
            }
            get {
                return _modeSelect;
            }
        }
        public override bool isValid() {
            return true;
        }
    }
    public class DownloadFileCommand : JobCommand {
        const string DOWNLOAD_TEMPFILE_PREFIX = "dldat_";
        AuxiliaryDownload.Auxiliary _auxiliary;
        FileType _fileType;
        string _datFilePath;
        string _fdsFilePath;
        string _xmlFilePath;
        string _xmlFileConvTempDatPath;
        string _defFolder;

        FileType fileType { get { return _fileType; } }
        string xmlFilePath { get { return _xmlFilePath; } }
        string datFilePath { get { return _datFilePath; } }
        string fdsFilePath { get { return _fdsFilePath; } }
        public AuxiliaryDownload.Auxiliary jobSelect {
            set {
                _auxiliary = value;
                // Setting jobSelect also sets auxiliaryCode, so the two always stay in step; the
                // cast assumes the enum values fit in a byte.
                auxiliaryCode = (byte)value;
            }
            get {
                return _auxiliary;
            }
        }
        public string xmlFileConvTempDatPath {
            get { return _xmlFileConvTempDatPath; }
        }
        public DownloadFileCommand() {
            jobNo = 16;
            jobSelect = AuxiliaryDownload.Auxiliary.without_clear;
            _fileType = FileType.Unknown;
        }
        public override string ToString() {
            var b = new StringBuilder();
            var b1 = base.ToString();
            b.Append(b1);
            b.AppendLine();
            b.Append(string.Format("_fileType={0:D}", _fileType));
            b.AppendLine();
            b.Append("_xmlFilePath=" + _xmlFilePath);
            b.AppendLine();
            b.Append("_datFilePath=" + _datFilePath);
            b.AppendLine();
            b.Append("_fdsFilePath=" + _fdsFilePath);
            return b.ToString();
        }

        public enum FileType : int {
            binary_file = 0,
            xml_file = 1,
            Unknown = -1,
        }

        public override bool isValid() {
            var result = false;
            // Valid only when the stored path has a non-empty file name; it becomes non-empty only
            // after setIoFilePath has been called.
            if (!string.IsNullOrEmpty(Path.GetFileNameWithoutExtension(this._ioFileFullPath))) {
                result = true;
            }
            return result;
        }

        public override bool setIoFilePath(string filePath) {
            bool stat = true;
            // GetDirectoryName returns an empty string for a bare file name, so the folder then
            // becomes just the separator.
            var tempFileFolder = Path.GetDirectoryName(filePath) + Path.DirectorySeparatorChar;
            var trimPath = Path.GetFileNameWithoutExtension(filePath);
            var extension = Path.GetExtension(filePath).Replace(".", string.Empty);
            _ioFileFullPath = filePath;
            // The extension comparison ignores case: "XML" and "xml" are both treated as XML
            // input.
            if (string.Compare("xml", extension, true) == 0) {
                _xmlFilePath = Path.Combine(tempFileFolder, trimPath + "." + extension);
                _datFilePath = string.Empty;
                _fdsFilePath = string.Empty;
                _fileType = FileType.xml_file;
            } else if (string.Compare("fds", extension, true) == 0) {
                // fds input is rejected; only _ioFileFullPath is updated, and the file type and
                // paths from any earlier call are left unchanged.
                stat = false;
            } else {
                // Any other extension, or none, is treated as binary. For example, "cfg" becomes
                // cfg.dat plus cfg.fds, while "cfg.bin" keeps .bin for the data and pairs it with
                // cfg.fds.
                if (string.IsNullOrEmpty(extension)) {
                    _datFilePath = Path.Combine(tempFileFolder, trimPath + ".dat");
                    _fdsFilePath = Path.Combine(tempFileFolder, trimPath + ".fds");
                    _xmlFilePath = string.Empty;
                } else {
                    _datFilePath = Path.Combine(tempFileFolder, trimPath + "." + extension);
                    _fdsFilePath = Path.Combine(tempFileFolder, trimPath + ".fds");
                    _xmlFilePath = string.Empty;
                }
                this._fileType = FileType.binary_file;
            }
            return stat;
        }

        public void setXmlFileConvTempDatPath(string xmlFileConvTempDatPath) {
            _xmlFileConvTempDatPath = xmlFileConvTempDatPath;
        }

        internal override EcrError getTranslateEcrFile(out string out_datFilePath, out string out_fdsFilePath) {
            EcrError result = new EcrError();
            out_datFilePath = string.Empty;
            out_fdsFilePath = string.Empty;
            // Binary input returns both paths. XML input returns only the converted temp .dat
            // path, which must first be set with setXmlFileConvTempDatPath, and the fds output
            // stays empty.
            if (this._fileType == FileType.binary_file) {
                out_datFilePath = datFilePath;
                out_fdsFilePath = fdsFilePath;
                result.setSuccess();
            } else if (this._fileType == FileType.xml_file) {
                if (string.IsNullOrEmpty(this.xmlFilePath)) {
                    result.setError(EcrError.ErrorSource.other, 102);
                    return result;
                }
                out_datFilePath = xmlFileConvTempDatPath;
                result.setSuccess();
            } else {
                // Reached when setIoFilePath was never called, or when only an fds path was ever
                // given.
                result.setError(EcrError.ErrorSource.other, 302, "getTranslateEcrFile():_fileType error");
                return result;
            }
            return result;
        }
        public override void changedDefaultFolder(string folder) {
            _defFolder = folder;
        }

        public string getInitDialogDir() {
            // The folder of the last selected file is preferred; otherwise the folder set through
            // changedDefaultFolder is used, which may still be null.
            if (!string.IsNullOrEmpty(_ioFileFullPath)) {
                return System.IO.Path.GetDirectoryName(this._ioFileFullPath);
            } else {
                return this._defFolder;
            }
        }
    }
}
namespace EcrDataCtrl.Format {
    public abstract class ECR_TYPE_SIZE {
        public abstract int Size { get; }
    }
}
