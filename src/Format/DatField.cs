/*
 * Cuts a record's raw bytes into numbered fields using the sizes an Fds object supplies, and can
 * reorder such fields by number. DivideRecordBinary walks the record once with a running offset.
 * The label, when its size is above zero, becomes field 0. Then each nonzero field size at index i
 * becomes field i+1. Array.Copy throws if the sizes run past the record's bytes. Sort reorders an
 * array in place through the nested comparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EcrDataCtrl.Format
{
    class DatField
    {
        public byte no;                 //フィールドNO
        public Byte[] binary;           //バイナリ列

        public static DatField[] DivideRecordBinary(DatRecord srcRecord, Fds fds)
        {
            List<DatField> fields = new List<DatField>();
            int offset = 0;

            // ラベル
            if (fds.LabelSize > 0)
            {
                DatField df = new DatField();
                
                df.no = 0x00;
                df.binary = new Byte[fds.LabelSize];

                Array.Copy(srcRecord.Binary, offset, df.binary, 0, df.binary.Length);
                offset += df.binary.Length;

                fields.Add(df);
            }

            // フィールド
            for (int i = 0; i < fds.FieldSize.Length; i++)
            {
                // Zero-sized fields produce no DatField, so the numbers can have gaps; sizes
                // {2,0,3} give fields 1 and 3 only.
                if (fds.FieldSize[i] > 0)
                {
                    DatField df = new DatField();

                    df.no = (Byte)(i + 0x01);
                    df.binary = new Byte[fds.FieldSize[i]];

                    Array.Copy(srcRecord.Binary, offset, df.binary, 0, df.binary.Length);
                    offset += df.binary.Length;

                    fields.Add(df);
                }
            }

            return fields.ToArray();
        }

        public static void Sort(DatField[] ary)
        {
            if (ary != null)
            {
                Array.Sort(ary, new CompDatField());
            }
        }

        private class CompDatField : IComparer<DatField>
        {
        #region IComparer<DatField> メンバ
        
            public int Compare(DatField x, DatField y)
            {
                if (x == null || y == null)
                {
                    return 0;
                }

                return (x.no - y.no);
            }

        #endregion
        }
    }
}
