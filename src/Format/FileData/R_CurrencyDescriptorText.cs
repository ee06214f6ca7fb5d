/*
 * Record that pairs a currency number with a descriptor text and exposes both read-only. Only the
 * text is registered as a numbered field.
 */
using EcrDataCtrl.Format.FileData;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_CurrencyDescriptorText : RECORD_BASE
    {

        internal L_C_P1 _number = new L_C_P1("NUMBER");


        internal F_CurrencyDescriptorText _text;



        /// <summary>
        /// Field 1 refers to the _text member by its name string, so the string and the field name
        /// must stay in step.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table =
            new FIELD_InfoTable(new FIELD_Info[]{
                new FIELD_Info(1, "Text", "_text"),
            });

        internal override FIELD_InfoTable FieldInfoTable
        {
            get { return _field_info_table; }
        }


        internal R_CurrencyDescriptorText() { }

        public L_C_P1 number
        {
            get { return _number; }
        }
        public F_CurrencyDescriptorText text
        {
            get { return _text; }
        }
    }
}
