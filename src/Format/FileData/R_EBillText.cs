/*
 * An e-bill text record: an L_C_P1 key labeled NUMBER plus one text field, listed as field number
 * 1 in a static table that all instances share.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_EBillText : RECORD_BASE
    {
        internal L_C_P1 _number = new L_C_P1("NUMBER");
        /// <summary>
        /// The constructor leaves this reference null; other code fills it in.
        /// </summary>
        internal F_EBillText _text;

        internal R_EBillText()
        {
        }

        #region RECORD_BASE override
        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }
        #endregion RECORD_BASE override


        #region property

        public L_C_P1 number
        {
            get { return _number; }
        }

        public F_EBillText text
        {
            get { return _text; }
        }

        /// <summary>
        /// The "_text" string matches the declared name of the text field above, so the two must be
        /// renamed together.
        /// </summary>
        internal readonly static FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
                new FIELD_Info(1, "Text", "_text"),
        });

        #endregion property
    }
}
