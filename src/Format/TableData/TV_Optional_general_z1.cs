/*
 * Holds two fixed-size option blocks. TV_Optional_euro_date_time_other packs three one-byte date
 * entries, one time entry and two one-bit switches into 6 bytes. TV_Optional_general_z1 packs
 * sixteen one-bit answers into 2 bytes. Each class's setBinary and getBinary must use the same
 * byte offsets and bit positions, or data written by one will not read back through the other.
 */
using System;

namespace EcrDataCtrl.Format.TableData
{
    public class TV_Optional_euro_date_time_other : EcrBinaryIO, IValueClass
    {
        [ArrayValueLen(3)]
        [System.Xml.Serialization.XmlElement(ElementName = "DATE", Type = typeof(euro_date))]
        public euro_date[] date;

        [System.Xml.Serialization.XmlElement(ElementName = "TIME", Type = typeof(euro_time))]
        [ArrayValueLen(1)]
        public euro_time[] time;

        [System.Xml.Serialization.XmlElement(ElementName = "AUTO_CONVERT", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> auto_convert;

        [System.Xml.Serialization.XmlElement(ElementName = "EURO_CHANGING_JOB", Type = typeof(V_C_enum<TableDataEnum.Duties>))]
        public V_C_enum<TableDataEnum.Duties> euro_changing_job;

        /// <summary>
        /// Reads bytes by array position: with the three declared entries, date[0] to date[2] take
        /// bytes 0 to 2. The time comes from byte 3, and byte 4 is skipped. The input must hold at
        /// least 6 bytes.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            byte[] d_d;
            int idx;
            int len;
            for (idx = 0, len = date.Length;idx < len; idx++)
            {
                d_d = new byte[1];
                Array.Copy(data, idx, d_d, 0, 1);
                date[idx].setBinary(d_d);
            }

            d_d = new byte[1];
            Array.Copy(data, 3, d_d, 0, 1);
            time[0].setBinary(d_d);

            // Byte 5 holds both switches, auto_convert at bit 7 and euro_changing_job at bit 6,
            // each one bit wide.
            byte d = data[5];
            auto_convert.setBitData(d, 7, 1);
            euro_changing_job.setBitData(d, 6, 1);
        }

        /// <summary>
        /// Writes each date into the byte given by its id rather than its array position. Reading
        /// uses array position, so ids and positions must agree for a round trip to hold. An id
        /// outside 0 to 5 makes the indexing throw.
        /// </summary>
        internal override byte[] getBinary()
        {
            byte[] retData = new byte[6];
            byte d;
            for (int idx = 0, len = date.Length; idx < len; idx++)
            {
                retData[(int)date[idx].id] = date[idx].getBinary()[0];
            }
            d = time[0].getBinary()[0];
            // Byte 4 is never written and stays zero.
            retData[3] = d;

            // The byte starts at zero and each switch ORs in its own bit, so the two never
            // overwrite each other.
            d = 0;
            d |= auto_convert.getBitData(7, 1);
            d |= euro_changing_job.getBitData(6, 1);
            retData[5] = d;
            return retData;
        }

        internal override int Size
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// One date entry: a one-byte value indexed by AryIdDate.
        /// </summary>
        public class euro_date : V_C_ARRAY_E<V_C_P1_pd, byte, TableDataEnum.AryIdDate>
        {
        }

        /// <summary>
        /// The single time entry: a one-byte value indexed by AryIdTime2.
        /// </summary>
        public class euro_time : V_C_ARRAY_E<V_C_P1_pd, byte, TableDataEnum.AryIdTime2>
        {
        }
    }


    /// <summary>
    /// Sixteen one-bit answers, eight per byte, with the highest bit listed first.
    /// </summary>
    public class TV_Optional_general_z1 : EcrBinaryIO, IValueClass
    {
        [System.Xml.Serialization.XmlElement(ElementName = "CLERK_DAILY", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> clerk_daily;

        [System.Xml.Serialization.XmlElement(ElementName = "CLERK_TERM", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> clerk_term;

        [System.Xml.Serialization.XmlElement(ElementName = "CASHIER_DAILY", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> cashier_daily;

        [System.Xml.Serialization.XmlElement(ElementName = "CASHIER_TERM", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> cashier_term;

        [System.Xml.Serialization.XmlElement(ElementName = "HOURLY", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> hourly;

        [System.Xml.Serialization.XmlElement(ElementName = "DAILY", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> daily;

        [System.Xml.Serialization.XmlElement(ElementName = "GT_Z", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> gt_z;

        [System.Xml.Serialization.XmlElement(ElementName = "EJ_ONTO", Type = typeof(V_C_enum<TableDataEnum.AnswerNy>))]
        public V_C_enum<TableDataEnum.AnswerNy> ej_onto;

        [System.Xml.Serialization.XmlElement(ElementName = "ALL_RAM_DATA", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> all_ram_data;

        [System.Xml.Serialization.XmlElement(ElementName = "SALES_DATA", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> sales_data;

        [System.Xml.Serialization.XmlElement(ElementName = "DEPT_DAILY", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> dept_daily;

        [System.Xml.Serialization.XmlElement(ElementName = "DEPT_TERM", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> dept_term;

        [System.Xml.Serialization.XmlElement(ElementName = "PLU_EAN_DAILY", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> plu_ean_daily;

        [System.Xml.Serialization.XmlElement(ElementName = "PLU_EAN_TERM", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> plu_ean_term;

        [System.Xml.Serialization.XmlElement(ElementName = "TRANSACTION_DAILY", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> transaction_daily;

        [System.Xml.Serialization.XmlElement(ElementName = "TRANSACTION_TERM", Type = typeof(V_C_enum<TableDataEnum.AnswerYn>))]
        public V_C_enum<TableDataEnum.AnswerYn> transaction_term;

        /// <summary>
        /// Byte 0 carries clerk_daily at bit 7 down to ej_onto at bit 0, and byte 1 carries
        /// all_ram_data at bit 7 down to transaction_term at bit 0. For example, bytes {0x81, 0x00}
        /// set only the clerk_daily and ej_onto bits.
        /// </summary>
        internal override void setBinary(byte[] data)
        {
            byte d = data[0];
            clerk_daily.setBitData(d, 7, 1);
            clerk_term.setBitData(d, 6, 1);
            cashier_daily.setBitData(d, 5, 1);
            cashier_term.setBitData(d, 4, 1);
            hourly.setBitData(d, 3, 1);
            daily.setBitData(d, 2, 1);
            gt_z.setBitData(d, 1, 1);
            ej_onto.setBitData(d, 0, 1);
            d = data[1];
            all_ram_data.setBitData(d, 7, 1);
            sales_data.setBitData(d, 6, 1);
            dept_daily.setBitData(d, 5, 1);
            dept_term.setBitData(d, 4, 1);
            plu_ean_daily.setBitData(d, 3, 1);
            plu_ean_term.setBitData(d, 2, 1);
            transaction_daily.setBitData(d, 1, 1);
            transaction_term.setBitData(d, 0, 1);
        }

        /// <summary>
        /// Mirrors setBinary bit for bit. Each byte starts at zero and every field ORs in its own
        /// one-bit slot, so all eight slots of each byte are always written.
        /// </summary>
        internal override byte[] getBinary()
        {
            byte[] retData = new byte[2];
            byte d = 0;
            d |= clerk_daily.getBitData(7, 1);
            d |= clerk_term.getBitData(6, 1);
            d |= cashier_daily.getBitData(5, 1);
            d |= cashier_term.getBitData(4, 1);
            d |= hourly.getBitData(3, 1);
            d |= daily.getBitData(2, 1);
            d |= gt_z.getBitData(1, 1);
            d |= ej_onto.getBitData(0, 1);
            retData[0] = d;
            d = 0;
            d |= all_ram_data.getBitData(7, 1);
            d |= sales_data.getBitData(6, 1);
            d |= dept_daily.getBitData(5, 1);
            d |= dept_term.getBitData(4, 1);
            d |= plu_ean_daily.getBitData(3, 1);
            d |= plu_ean_term.getBitData(2, 1);
            d |= transaction_daily.getBitData(1, 1);
            d |= transaction_term.getBitData(0, 1);
            retData[1] = d;
            return retData;
        }

        internal override int Size
        {
            get
            {
                return 2;
            }
        }
    }
}
