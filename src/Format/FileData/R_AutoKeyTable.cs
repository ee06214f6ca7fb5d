/*
 * An auto-key record made of a preset field, a text field and an AUTO_KEY_NUMBER key value. A
 * static info table describes each field by a number, a display name and the name of its internal
 * field.
 */
using System.Xml.Serialization;
using EcrDataCtrl.Format.FileDataEnum;
using EcrDataCtrl.Format.TableDataEnum;

namespace EcrDataCtrl.Format.FileData {
    public sealed class R_AutoKeyTable : RECORD_BASE {
        internal F_AutoKeyTablePreset1 _preset1;
        internal F_AutoKeyText _text;

        internal L_C_P1 _key_no = new L_C_P1("AUTO_KEY_NUMBER");        

        internal override FIELD_InfoTable FieldInfoTable {
            get {
                return _field_info_table;
            }
        }

        /// <summary>
        /// All instances share this table; its third arguments spell the internal field names
        /// _preset1 and _text.
        /// </summary>
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
                new FIELD_Info(1, "Preset", "_preset1"),
                new FIELD_Info(4, "Text", "_text")
                );

        internal R_AutoKeyTable () : base(){}

        public L_C_P1 key_no {
            get {
                return _key_no;
            }
        }

        public F_AutoKeyText text {
            get {
                return _text;
            }
        }
    }
}
