/*
 * Record keyed by an L_C_P1 STACK_NUMBER label, holding a single F_StackedReportTablePreset
 * registered as field 1 and read through the preset property.
 */
using EcrDataCtrl.Format.FileDataEnum;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>レポート統合用テーブル</summary>
    public sealed class R_StackedReportTable : RECORD_BASE
    {
        /// <summary>
        /// No initializer here; the table entry refers to this member only by the string "_preset".
        /// </summary>
        internal F_StackedReportTablePreset _preset;
        internal override FIELD_InfoTable FieldInfoTable
        {
            get {
                return _field_info_table;
            }
        }

        /// <summary>
        /// Internal constructor, as in the other records.
        /// </summary>
        internal R_StackedReportTable()
        {
        }

        //
        //LABELS
        //
        internal L_C_P1 _stack_no = new L_C_P1("STACK_NUMBER");
        /// <summary>STACK_NUMBER</summary>
        public L_C_P1 stack_no
        {
            get {
                return _stack_no;
            }
        }


        //
        //FIELDS
        //
        internal static readonly FIELD_InfoTable _field_info_table = new FIELD_InfoTable(
             new FIELD_Info(1, "Preset", "_preset")
           );
        public F_StackedReportTablePreset preset
        {
            get {
                return _preset;
            }
        }
    }
}
