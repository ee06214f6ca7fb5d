/*
 * Declares a record with a one-byte HOURLY_LABEL label and one optional field, number 8 ("Hourly
 * Daily"), which the info table maps by name to _hourly_daily; that field stays null until it is
 * set.
 */
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_Hourly : RECORD_BASE
    {
        internal readonly static FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[] {
        new FIELD_Info(8, "Hourly Daily", "_hourly_daily"),
        });
        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        public L_C_P1 hourly_label { get { return _hourly_label; } }
        public F_C_Transaction2 hourly_daily { get { return _hourly_daily; } }

        internal L_C_P1 _hourly_label = new L_C_P1("HOURLY_LABEL");
        internal F_C_Transaction2 _hourly_daily = null;
        internal R_Hourly()
        {
        }
    }
}
