/*
 * Declares a logo-text record keyed by a one-byte LOGO_NUMBER label, with field number 1 holding a
 * single TEXT value whose binary layout is S_LogoText.
 */
using System;
using System.Xml.Serialization;

namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_LogoText: RECORD_BASE
    {
        /// <summary>
        /// The third argument must match the member name _text exactly, because the record code
        /// looks up field members by reflection on these names.
        /// </summary>
        internal readonly static FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[] {
        new FIELD_Info(1, "Text", "_text"),
        });
        internal override FIELD_InfoTable FieldInfoTable { get { return _field_info_table; } }

        public L_C_BN1 logo_number { get { return _logo_number; } }
        public F_LogoText text { get { return _text; } }

        internal L_C_BN1 _logo_number = new L_C_BN1("LOGO_NUMBER");
        /// <summary>
        /// Null means the field is absent; serialization skips null fields.
        /// </summary>
        internal F_LogoText _text = null;
        internal R_LogoText()
        {
        }
    }
    [XmlRoot(ElementName = "FIELD")]
    public class F_LogoText : FIELD_BASE
    {
        [XmlElement(ElementName = "TEXT", Type = typeof(V_C_X<SIZE_30>))]
        public V_C_X<SIZE_30> text = null;

        protected override Type StructType
        {
            get { return typeof(S_LogoText); }
        }
    }
}
