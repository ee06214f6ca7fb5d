/*
 * Maps each supported file number to its display name, record type and field-info table, and
 * answers lookups against that registry. Every lookup scans the static table in order and acts on
 * the first entry whose number matches. An unknown number gives false, null or an empty string
 * instead of an exception.
 */
using System;
using System.Reflection;

namespace EcrDataCtrl.Format.FileData
{
    /// <summary>
    /// One immutable registry row. The record type and field table stored here are the ones
    /// CreateRecord and IsValidFieldNo use.
    /// </summary>
    internal class FILE_Info2
    {

        public readonly byte FileNo;
        public readonly String FileName;
        public readonly Type RecordClass;
        public readonly FIELD_InfoTable FieldInfoTable;

        public FILE_Info2(byte file_no, String file_name, Type record_class,  FIELD_InfoTable field_info)
        {
            this.FileNo = file_no;
            this.FileName = file_name;
            this.RecordClass = record_class;
            this.FieldInfoTable = field_info;
        }
    }

    internal static class FILE_InfoTable2
    {
        /// <summary>
        /// 下記に登録してあるIDかどうかチェック
        /// 新しいファイルプログラム機能をサポートする場合はここに登録する
        /// 勿論Record_xx.csも実装する
        /// </summary>
        public static bool IsValidFileNo(byte file_no)
        {
            foreach (FILE_Info2 it in FILE_InfoTable2.table)
            {
                if (it.FileNo == file_no)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A field number is only checked against the field table of the matching file, so an
        /// unknown file makes every field number invalid.
        /// </summary>
        public static bool IsValidFieldNo(byte file_no, byte field_no)
        {
            foreach (FILE_Info2 it in FILE_InfoTable2.table)
            {
                if (it.FileNo == file_no)
                    return it.FieldInfoTable.IsValidFieldNo(field_no);
            }
            return false;
        }

        public static RECORD_BASE CreateRecord(byte file_no)
        {
            foreach (FILE_Info2 it in FILE_InfoTable2.table)
            {
                if (it.FileNo == file_no)
                {
                    // Looks up a non-public, parameterless instance constructor, which is how
                    // record classes such as R_CurrencyDescriptorText declare theirs.
                    ConstructorInfo cons =
                        it.RecordClass.GetConstructor(
                            BindingFlags.NonPublic | BindingFlags.Instance,
                            null,
                            Type.EmptyTypes,
                            null
                            );
                    return (RECORD_BASE)cons.Invoke(new object[0]);
                }
            }
            return null;
        }

        public static String GetFileName(byte file_no)
        {
            foreach (FILE_Info2 it in FILE_InfoTable2.table)
            {
                if (it.FileNo == file_no)
                    return it.FileName;
            }
            return String.Empty;
        }

        /// <summary>
        /// Adding a file means adding a row here with its record class and that class's static
        /// field table. File numbers must be unique, because a later row with the same number is
        /// never reached by any lookup.
        /// </summary>
        static readonly FILE_Info2[] table =
        {
            new FILE_Info2(DEF_FILE_NO.DEPARTMENT, "Department",   typeof(R_Depatment_2),      R_Depatment_2._field_info_table),
            new FILE_Info2(DEF_FILE_NO.PLU_EAN, "PLU",          typeof(R_PluEan_2),         R_PluEan_2._field_info_table),
            new FILE_Info2(DEF_FILE_NO.CLERK_PRESET, "Clerk Preset", typeof(R_ClerkPreset_2),    R_ClerkPreset_2._field_info_table),
        };
    }
}
