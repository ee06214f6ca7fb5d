/*
 * Optional settings table made of four byte-block value classes, eight V_C_P2 secret codes, a
 * V_C_P1 screen-saver value and a V_C_ENUM_BN1 flag, with S_Optional as its StructType. Each
 * TV_Optional_ class gives one member per byte: setBinary reads every member from its fixed index
 * with setBitData(byte, 0, 8), and getBinary writes the same members into a fresh array of Size
 * bytes. Index lists and Size have to change together; a byte with no member is not read and goes
 * back as 0.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.TableData {
    [XmlRoot(ElementName = "TABLE")]
    public sealed class T_Optional : TABLE_BASE {
        /// <summary>
        /// The XML carries element names, not member names, so renaming a member keeps saved XML
        /// readable, but changing an ElementName does not.
        /// </summary>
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
        /// <summary>
        /// The member is screen_save_time but the element is SCREEN_SAVER; XML files must use the
        /// element name.
        /// </summary>
        [XmlElement(ElementName = "SCREEN_SAVER", Type = typeof(V_C_P1))]
        public V_C_P1 screen_save_time;
        /// <summary>
        /// psave_at_time is the only member of this table typed V_C_ENUM_BN1 rather than a V_C_P or
        /// TV_ type.
        /// </summary>
        [XmlElement(ElementName = "PSAVE_AT_TIME", Type = typeof(V_C_ENUM_BN1<TableDataEnum.AnswerYn>))]
        public V_C_ENUM_BN1<TableDataEnum.AnswerYn> psave_at_time;
        /// <summary>
        /// StructType is the only override on the table itself; the TV_ classes set their own
        /// binary layout through setBinary, getBinary and Size.
        /// </summary>
        protected override Type StructType {
            get {
                return (typeof(S_Optional));
            }
        }
    }

    /// <summary>
    /// Eleven-byte block with ten members: indexes 0 to 4 and 6 to 10 each hold one member, and
    /// index 5 has none.
    /// </summary>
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
        /// data must hold at least 11 bytes, since data[10] is read last; a shorter array throws
        /// IndexOutOfRangeException after the earlier members have already been set.
        /// </summary>
        internal override void setBinary(byte[] data) {
            // Offset 0 and width 8 give each member a whole byte, while the FV_PluEanPreset
            // classes pass width 1 and OR several members into a single byte.
            ra_entry.setBitData(data[0], 0, 8);
            po_entry.setBitData(data[1], 0, 8);
            refund_entry.setBitData(data[2], 0, 8);
            void_not_issued.setBitData(data[3], 0, 8);
            subtotal_void.setBitData(data[4], 0, 8);
            // data[5] is skipped, so no_sale comes from data[6]; whatever sits at index 5 is not
            // kept, and getBinary writes 0 there.
            no_sale.setBitData(data[6], 0, 8);
            edit_print_display.setBitData(data[7], 0, 8);
            nonadd.setBitData(data[8], 0, 8);
            tax_delete.setBitData(data[9], 0, 8);
            manual_tax.setBitData(data[10], 0, 8);
        }

        /// <summary>
        /// Builds Size bytes and fills every index but 5 from the members.
        /// </summary>
        internal override byte[] getBinary() {
            byte[] d = new byte[11];
            // Index 5 has no member, so after this Clear it stays 0 in the returned block: an
            // input with 0x01 at index 5 comes back with 0x00 there.
            Array.Clear(d, 0, d.Length);
            d[0] = ra_entry.getBitData(0, 8);
            d[1] = po_entry.getBitData(0, 8);
            d[2] = refund_entry.getBitData(0, 8);
            d[3] = void_not_issued.getBitData(0, 8);
            d[4] = subtotal_void.getBitData(0, 8);
            d[6] = no_sale.getBitData(0, 8);
            d[7] = edit_print_display.getBitData(0, 8);
            d[8] = nonadd.getBitData(0, 8);
            d[9] = tax_delete.getBitData(0, 8);
            d[10] = manual_tax.getBitData(0, 8);

            return d;
        }

        /// <summary>
        /// Must match the length getBinary builds and the highest index setBinary reads plus one:
        /// 10 + 1 = 11.
        /// </summary>
        internal override int Size {
            get {
                return 11;
            }
        }
    }

    /// <summary>
    /// Three-byte block with one member per byte at indexes 0, 1 and 2, and no gaps; setBinary
    /// needs at least 3 bytes of data.
    /// </summary>
    public class TV_Optional_func_select : EcrBinaryIO, IValueClass {
        [XmlElement(ElementName = "EJ_FULL", Type = typeof(V_C_enum<TableDataEnum.FileFull>))]
        public V_C_enum<TableDataEnum.FileFull> ej_full;
        [XmlElement(ElementName = "KEY00_USAGE", Type = typeof(V_C_enum<TableDataEnum.Key00Usage>))]
        public V_C_enum<TableDataEnum.Key00Usage> key00Usage;
        [XmlElement(ElementName = "PRICE_ENTRY_ISBN_ISSN", Type = typeof(V_C_enum<TableDataEnum.PriceEntry>))]
        public V_C_enum<TableDataEnum.PriceEntry> price_entry_isbn_issn;

        internal override void setBinary(byte[] data) {
            ej_full.setBitData(data[0], 0, 8);
            key00Usage.setBitData(data[1], 0, 8);
            price_entry_isbn_issn.setBitData(data[2], 0, 8);
        }
        /// <summary>
        /// Returns exactly Size bytes, one per member.
        /// </summary>
        internal override byte[] getBinary() {
            byte[] d = new byte[3];
            Array.Clear(d, 0, d.Length);
            d[0] = ej_full.getBitData(0, 8);
            d[1] = key00Usage.getBitData(0, 8);
            d[2] = price_entry_isbn_issn.getBitData(0, 8);
            return d;
        }
        /// <summary>
        /// Equals the three members at one byte each.
        /// </summary>
        internal override int Size {
            get {
                return 3;
            }
        }
    }

    /// <summary>
    /// Eleven members on eleven bytes, indexes 0 through 10 in declaration order, so every byte of
    /// the block is kept on a round trip.
    /// </summary>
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
        /// <summary>
        /// Member ej_clear_z1 is written as EJ_DATA_CLEAR, and gst_tax_print and gst_exempt_on_xz
        /// below also differ from their element names.
        /// </summary>
        [XmlElement(ElementName = "EJ_DATA_CLEAR", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> ej_clear_z1;
        [XmlElement(ElementName = "TAX_PRINT_FORMAT", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> tax_print_format;
        [XmlElement(ElementName = "TAX_PRINTING_WHEN_GEST_VAT", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> gst_tax_print;
        [XmlElement(ElementName = "GST_EXEMPT_PRINT_ON_XZ", Type = typeof(V_C_enum<TableDataEnum.Accessible>))]
        public V_C_enum<TableDataEnum.Accessible> gst_exempt_on_xz;

        /// <summary>
        /// Reads data[0] to data[10]; an array shorter than 11 bytes throws partway, leaving the
        /// earlier members already updated.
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
        /// <summary>
        /// Writes indexes 0 to 10 in the same order setBinary reads them.
        /// </summary>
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
        /// <summary>
        /// One byte per member: 11.
        /// </summary>
        internal override int Size {
            get {
                return 11;
            }
        }
    }

    /// <summary>
    /// Six-byte block with five members at indexes 1 to 5; index 0 has no member and is written as
    /// 0.
    /// </summary>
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
        /// Members are read from the highest index down, clerk at 5 to hourly at 1; each uses its
        /// own byte, so the order does not change the result, but a block shorter than 6 bytes
        /// fails on the first line before any member is set.
        /// </summary>
        internal override void setBinary(byte[] data) {
            clerk.setBitData(data[5], 0, 8);
            transaction.setBitData(data[4], 0, 8);
            dept.setBitData(data[3], 0, 8);
            plu.setBitData(data[2], 0, 8);
            hourly.setBitData(data[1], 0, 8);
        }
        /// <summary>
        /// Mirrors setBinary: hourly, plu, dept, transaction and clerk go to indexes 1 to 5 in the
        /// order they are declared, the reverse of the order these lines run.
        /// </summary>
        internal override byte[] getBinary() {
            byte[] d = new byte[6];
            Array.Clear(d, 0, d.Length);
            d[5] = clerk.getBitData(0, 8);
            d[4] = transaction.getBitData(0, 8);
            d[3] = dept.getBitData(0, 8);
            d[2] = plu.getBitData(0, 8);
            d[1] = hourly.getBitData(0, 8);
            return d;
        }
        /// <summary>
        /// Five members plus the memberless index 0 make the 6 bytes.
        /// </summary>
        internal override int Size {
            get {
                return 6;
            }
        }
    }
}
