/*
 * Defines a record keyed by a three-byte date label that carries a daily net total under field
 * number 8. L_DairyNet stores the date as a number in a 3-byte ECR_P3. It exposes the date as text
 * of the form dd/dd/dd, with two digits between each slash, both through its Value property and
 * through the DATE XML attribute. Every text input is checked for that shape before it is
 * converted.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_DairyNet : RECORD_BASE
    {
        internal L_DairyNet _date = new L_DairyNet();
        internal F_C_Transaction2 _daily_net_total;

        internal R_DairyNet()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_DairyNet date
        {
            get
            {
                return this._date;
            }
        }

        public F_C_Transaction2 daily_net_total
        {
            get
            {
                return this._daily_net_total;
            }
        }

        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(8,	"Daily Net Total",	"_daily_net_total"),});
    }

    /// <summary>
    /// The label object is created only by InitLabel, DeserializeXml or DeserializeBinary. Until
    /// one of these runs, _label is null, and both Value and SerializeBinary would dereference
    /// null.
    /// </summary>
    public class L_DairyNet : LABEL_BASE
    {
        const string ATTRIBUTE_NAME = "DATE";
        ECR_P3 _label;

        internal L_DairyNet()
        {
        }

        internal override byte LabelSize
        {
            get { return 3; }
        }

        /// <summary>
        /// The setter reuses the existing _label rather than creating one, so a label must already
        /// be initialised before a value is assigned.
        /// </summary>
        public string Value
        {
            get{
                return ToFormatedString(_label.Value);
            }
            set
            {
                if(!CheckStringFormat(value))
                {
                    throw new EcrFormatException(
                        EcrFormatExceptionType.date_format,
                        "LABEL value is Invalid. attr_value=[" + value + "]");
                }
                _label.Value = ToUInt32(value);
            }
        }

        internal override XAttribute[] SerializeXml()
        {
            XAttribute[] att = new XAttribute[]{
				new XAttribute(ATTRIBUTE_NAME, ToFormatedString( _label.Value)),
			};
            return att;
        }

        /// <summary>
        /// Only the first DATE attribute is used. A badly shaped value throws date_format, and a
        /// missing DATE attribute throws xml.
        /// </summary>
        internal override void DeserializeXml(XAttribute[] attributes)
        {
            foreach (XAttribute att in attributes)
            {
                if (att.Name == ATTRIBUTE_NAME)
                {
                    if(!CheckStringFormat(att.Value))
                    {
                        throw new EcrFormatException(
                            EcrFormatExceptionType.date_format,
                            "LABEL value is Invalid. attr_value=[" + att.Value + "]");
                    }
                    _label = new ECR_P3();
                    _label.Value =ToUInt32(att.Value);
                    return;
                }
            }
            throw new EcrFormatException(EcrFormatExceptionType.xml,
                "LABEL Attribute is Nothing. defined=[" + ATTRIBUTE_NAME + "]");
        }

        internal override DatField SerializeBinary()
        {
            // The label is always written with field number 0, so it stays apart from the record's
            // numbered fields.
            return new DatField(){
				no = 0,
				binary = _label.getBinary(),};
        }

        internal override void DeserializeBinary(DatField dat_field)
        {
            _label = new ECR_P3();
            _label.setBinary(dat_field.binary);
        }

        internal override void InitLabel()
        {
            _label = new ECR_P3();
        }

        /// <summary>
        /// Reports whether one of the initialising methods has run.
        /// </summary>
        internal override bool IsValid()
        {
            return (_label != null);

        }

        /// <summary>
        /// Strips the two slashes, removing index 5 first so that index 2 is unaffected. For
        /// example, "05/12/31" becomes "051231", which parses to 51231.
        /// </summary>
        private UInt32 ToUInt32(string formated_str)
        {
            string num_str = formated_str.Remove(5, 1);
            num_str = num_str.Remove(2, 1);

            return UInt32.Parse(num_str);
        }

        /// <summary>
        /// Pads to at least six digits and inserts the slashes, so 51231 gives "05/12/31". A value
        /// above 999999 produces more digits, for example "12/34/567".
        /// </summary>
        private string ToFormatedString(UInt32 number)
        {
            string str = number.ToString("D6");

            str = str.Insert(2, "/");
            str = str.Insert(5, "/");
            return str;
        }

        /// <summary>
        /// Accepts exactly eight characters, with '/' at positions 2 and 5 and digits everywhere
        /// else.
        /// </summary>
        private bool CheckStringFormat(string str)
        {
            if (str.Length != 8)
            {
                return false;
            }
            if (str[2] != '/' || str[5] != '/')
            {
                return false;
            }
            if (!(Char.IsDigit(str, 0) &&
                Char.IsDigit(str, 1) &&
                Char.IsDigit(str, 3) &&
                Char.IsDigit(str, 4) &&
                Char.IsDigit(str, 6) &&
                Char.IsDigit(str, 7)))
            {
                return false;
            }
            return true;
        }
    }
}
