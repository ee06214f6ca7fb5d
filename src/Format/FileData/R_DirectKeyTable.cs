/*
 * Defines a record keyed by a one-byte KEY_POSITION label that carries a single preset field. The
 * constructor leaves that field null.
 */
namespace EcrDataCtrl.Format.FileData
{
    public sealed class R_DirectKeyTable : RECORD_BASE
    {
        internal L_C_BN1 _key_pos = new L_C_BN1("KEY_POSITION");
        internal F_DirectKeyTablePreset _preset;

        internal R_DirectKeyTable()
        {
        }

        internal override FIELD_InfoTable FieldInfoTable
        {
            get
            {
                return _field_info_table;
            }
        }

        public L_C_BN1 key_pos
        {
            get
            {
                return this._key_pos;
            }
        }

        public F_DirectKeyTablePreset preset
        {
            get
            {
                return this._preset;
            }
        }
        /// <summary>
        /// Lists the preset as field 1. The name string must stay equal to the backing field's
        /// name.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(new FIELD_Info[]{
				new FIELD_Info(1,	"Preset",	"_preset"),});
    }
}
