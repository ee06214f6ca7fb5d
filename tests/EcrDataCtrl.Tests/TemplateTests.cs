/*
 * Checks the controller's template builders. createEcrFile makes numbered blocks of first-form
 * records that hold only the requested field numbers, createEcrFile2 makes a single block of
 * second-form records, and createEcrTable builds each registered table. The tests also pin the
 * ArgumentException thrown for unknown file, field and table numbers. They show how the FILE
 * editing calls reshape records and fields across all blocks.
 */
using System;
using EcrDataCtrl.Format;
using EcrDataCtrl.Format.FileData;
using EcrDataCtrl.Format.TableData;
using Xunit;
using Ecr = EcrDataCtrl.EcrDataCtrl;

namespace EcrDataCtrl.Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// These are the 23 table numbers createEcrTable is expected to support; XmlConversionTests
        /// reuses this list for its round trips.
        /// </summary>
        public static readonly byte[] TableNos = { 0xC0, 0xC1, 0xC2, 0xC4, 0xC8, 0xC9, 0xCA, 0xD0, 0xD1, 0xD6, 0xD7, 0xD8, 0xDA, 0xDB, 0xDD, 0xE1, 0xE8, 0xEA, 0xEE, 0xF2, 0xF7, 0xFB, 0xFE };

        [Fact]
        public void CreateEcrFileBuildsBlocksRecordsAndFields()
        {
            // Two blocks of three records with fields 1, 3 and 4. Blocks are numbered from 1, not
            // 0.
            FILE file = Ecr.createEcrFile(0x01, 2, 3, new byte[] { 1, 3, 4 });
            Assert.Equal("Department", file.FileName);
            Assert.Equal(2, file.Block.Length);
            Assert.Equal(new byte[] { 1, 2 }, new[] { file.Block[0].BlockNo, file.Block[1].BlockNo });
            Assert.Equal(3, file.Block[1].Record.Length);
            Assert.Equal(new byte[] { 1, 3, 4 }, file.ContainsFieldNo);
            R_Depatment rec = (R_Depatment)file.Block[1].Record[2];
            // tran_daily stays null because its field number was not in the requested list.
            Assert.Null(rec.tran_daily);
            rec.preset.program.amount_entry_type.Value = Format.FileDataEnum.AmountEntryType.Preset;
            rec.preset.halo.Value = 99999999;
            // halo takes up to eight decimal digits, so 99999999 is accepted and 100000000 throws
            // OverflowException.
            Assert.Throws<OverflowException>(() => rec.preset.halo.Value = 100000000);
            Assert.IsType<R_ResetClerkTransaction>(Ecr.createEcrFile(83, 1, 1, new byte[] { 8 }).Block[0].Record[0]);
            Assert.IsType<R_TotalClerkTransaction>(Ecr.createEcrFile(84, 1, 1, new byte[] { 8 }).Block[0].Record[0]);
            Assert.IsType<R_DairyNet>(Ecr.createEcrFile(113, 1, 1, new byte[] { 8 }).Block[0].Record[0]);
        }

        [Fact]
        public void CreateEcrFile2BuildsOneBlockOfTheSecondForm()
        {
            Assert.IsType<R_Depatment_2>(Ecr.createEcrFile2(0x01, 2, new byte[] { 1, 3, 4, 8, 9 }).Block[0].Record[1]);
            Assert.IsType<R_PluEan_2>(Ecr.createEcrFile2(0x11, 1, new byte[] { 1, 3, 4, 8 }).Block[0].Record[0]);
            FILE clerk = Ecr.createEcrFile2(0x51, 4, new byte[] { 1, 4 });
            // The second form here yields one block that holds all four records.
            Assert.Single(clerk.Block);
            Assert.Equal(4, clerk.Block[0].Record.Length);
            Assert.IsType<R_ClerkPreset_2>(clerk.Block[0].Record[3]);
        }

        [Fact]
        public void CreateEcrTableFillsEveryRegisteredTable()
        {
            // Each listed number must yield a table carrying that number and a non-null Data
            // object.
            foreach (byte no in TableNos)
            {
                TABLE table = Ecr.createEcrTable(no);
                Assert.Equal(no, table.TableNo);
                Assert.NotNull(table.Data);
            }
            T_Tax tax = (T_Tax)Ecr.createEcrTable(0xD6).Data;
            // Array members are filled too: every tax entry has a rate and every format entry has
            // a type.
            Assert.All(tax.tax, t => Assert.NotNull(t.rate));
            T_NonPluFormat format = (T_NonPluFormat)Ecr.createEcrTable(0xE8).Data;
            Assert.All(format.format, f => Assert.NotNull(f.type));
        }

        [Fact]
        public void UnknownNumbersThrowArgumentException()
        {
            // The rejected cases are an unknown file number, a field number the file lacks, a
            // repeated field number, a file number createEcrFile2 does not take, and a file number
            // passed as a table.
            Assert.Throws<ArgumentException>(() => Ecr.createEcrFile(0x02, 1, 1, new byte[] { 1 }));
            Assert.Throws<ArgumentException>(() => Ecr.createEcrFile(0x01, 1, 1, new byte[] { 2 }));
            Assert.Throws<ArgumentException>(() => Ecr.createEcrFile(0x01, 1, 1, new byte[] { 1, 1 }));
            Assert.Throws<ArgumentException>(() => Ecr.createEcrFile2(0x31, 1, new byte[] { 1 }));
            Assert.Throws<ArgumentException>(() => Ecr.createEcrTable(0x01));
        }

        [Fact]
        public void EditingChangesRecordsAndFields()
        {
            FILE file = Ecr.createEcrFile(0x01, 2, 2, new byte[] { 1, 3 });
            ((R_Depatment)file.Block[0].Record[0]).dept_code.Value = 1;
            ((R_Depatment)file.Block[0].Record[1]).dept_code.Value = 2;

            // AddRecord appends one record to every block, so each of the two blocks grows from 2
            // to 3 and MaxRecordNum follows.
            file.AddRecord();
            Assert.Equal(3, file.Block[1].Record.Length);
            Assert.Equal(3, file.MaxRecordNum);
            // Inserting at index 1 puts a blank record between codes 1 and 2, giving 1,0,2 plus
            // the 0 that AddRecord appended.
            file.InsertRecord(1);
            Assert.Equal(new byte[] { 1, 0, 2, 0 }, DeptCodes(file));
            file.RemoveRecord(0);
            Assert.Equal(new byte[] { 0, 2, 0 }, DeptCodes(file));
            // After the removal only indices 0 to 2 exist, so index 3 throws.
            Assert.Throws<ArgumentException>(() => file.RemoveRecord(3));

            // AddField adds the field to every record, so the text member appears on block 1
            // records as well. Adding the same field twice throws.
            file.AddField(4);
            Assert.Equal(new byte[] { 1, 3, 4 }, file.ContainsFieldNo);
            Assert.NotNull(((R_Depatment)file.Block[1].Record[2]).text);
            Assert.Throws<ArgumentException>(() => file.AddField(4));
            // Removing field 1 keeps the remaining fields in order. Removing a field no longer
            // present throws.
            file.RemoveField(1);
            Assert.Equal(new byte[] { 3, 4 }, file.ContainsFieldNo);
            Assert.Throws<ArgumentException>(() => file.RemoveField(1));

            // ClearRecord empties every block but keeps the blocks themselves.
            file.ClearRecord();
            Assert.All(file.Block, b => Assert.Empty(b.Record));

            FILE clerk = Ecr.createEcrFile2(0x51, 2, new byte[] { 1, 4 });
            // InsertRecord2 at index 2, the end of two records, grows the single block to 3.
            // RemoveRecord2 shrinks it back to 2.
            clerk.InsertRecord2(2);
            Assert.Equal(3, clerk.Block[0].Record.Length);
            clerk.RemoveRecord2(0);
            Assert.Equal(2, clerk.Block[0].Record.Length);
        }

        /// <summary>
        /// Reads dept_code from block 0 only, in record order.
        /// </summary>
        private static byte[] DeptCodes(FILE file)
        {
            return Array.ConvertAll(file.Block[0].Record, r => ((R_Depatment)r).dept_code.Value);
        }
    }
}
