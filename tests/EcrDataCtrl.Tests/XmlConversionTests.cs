/*
 * Tests conversion between the in-memory FILE and TABLE objects and their XML and register data
 * files. Departments and Taxes build sample data, and AssertDepartments and AssertTaxes check it
 * after a round trip; SdCardTests reuses the same pairs. Each round-trip test writes into a
 * TestFolder, reads the result back through the matching loader and compares values. The error
 * test pins the EcrError source and codes for malformed or mismatched XML.
 */
using System.IO;
using EcrDataCtrl.Format;
using EcrDataCtrl.Format.FileData;
using EcrDataCtrl.Format.TableData;
using EcrDataCtrl.Format.TableDataEnum;
using Xunit;
using Ecr = EcrDataCtrl.EcrDataCtrl;

namespace EcrDataCtrl.Tests
{
    public class XmlConversionTests
    {
        internal static FILE Departments()
        {
            // One block of two records with fields 1, 3 and 4. Only record 1 is filled, so record
            // 0 stays at its defaults for the check in AssertDepartments.
            FILE file = Ecr.createEcrFile(0x01, 1, 2, new byte[] { 1, 3, 4 });
            R_Depatment rec = (R_Depatment)file.Block[0].Record[1];
            rec.dept_code.Value = 12;
            rec.preset.program.amount_entry_type.Value = Format.FileDataEnum.AmountEntryType.OpenPreset;
            rec.preset.program_tax.taxable2.Value = Format.FileDataEnum.Answer.Yes;
            rec.price.price.Value = 1250;
            rec.text.name.Value = "BREAD";
            return file;
        }

        internal static void AssertDepartments(FILE file)
        {
            R_Depatment rec = (R_Depatment)file.Block[0].Record[1];
            Assert.Equal(12, rec.dept_code.Value);
            Assert.Equal(Format.FileDataEnum.AmountEntryType.OpenPreset, rec.preset.program.amount_entry_type.Value);
            Assert.Equal(Format.FileDataEnum.Answer.Yes, rec.preset.program_tax.taxable2.Value);
            Assert.Equal(1250u, rec.price.price.Value);
            // TrimEnd lets the check pass whether or not the read-back name is padded.
            Assert.Equal("BREAD", rec.text.name.Value.TrimEnd());
            // Record 0 was never set, so a zero price shows the filled record did not leak into
            // it.
            Assert.Equal(0u, ((R_Depatment)file.Block[0].Record[0]).price.price.Value);
        }

        internal static TABLE Taxes()
        {
            TABLE table = Ecr.createEcrTable(0xD6);
            T_Tax tax = (T_Tax)table.Data;
            // Entries 1 and 3 are changed and entry 0 is left alone. This lets AssertTaxes check
            // both the written values and the untouched default of Inhibit.
            tax.tax[1].type.Value = TaxType.Percent;
            tax.tax[1].rate.Value = 8250;
            tax.tax[3].break_point.Value = 999999;
            return table;
        }

        internal static void AssertTaxes(TABLE table)
        {
            T_Tax tax = (T_Tax)table.Data;
            Assert.Equal(TaxType.Percent, tax.tax[1].type.Value);
            Assert.Equal(8250u, tax.tax[1].rate.Value);
            Assert.Equal(999999u, tax.tax[3].break_point.Value);
            Assert.Equal(TaxType.Inhibit, tax.tax[0].type.Value);
        }

        [Fact]
        public void FileSavedAsXmlLoadsBackEqual()
        {
            using (TestFolder dir = new TestFolder())
            {
                Assert.True(Ecr.saveXmlFile(Departments(), dir["dept.xml"]).isSuccess());
                EcrError err;
                FILE back = Ecr.loadXmlFile(dir["dept.xml"], out err);
                Assert.True(err.isSuccess());
                AssertDepartments(back);
            }
        }

        [Fact]
        public void FileSavedInTheSecondFormLoadsBackEqual()
        {
            using (TestFolder dir = new TestFolder())
            {
                FILE plu = Ecr.createEcrFile2(0x11, 2, new byte[] { 1, 3, 4 });
                R_PluEan_2 rec = (R_PluEan_2)plu.Block[0].Record[1];
                // PLU codes of 13 and 16 digits check that the full width survives. loadXmlFile2
                // must be told file number 0x11 to rebuild this record type.
                rec.plu_code.Value = 4901234567894;
                rec.price.price.Value = 300;
                rec.text.name.Value = "MILK";
                ((R_PluEan_2)plu.Block[0].Record[0]).plu_code.Value = 1500000000000007;
                Assert.True(Ecr.saveXmlFile2(plu, dir["plu.xml"]).isSuccess());
                EcrError err;
                FILE back = Ecr.loadXmlFile2(0x11, dir["plu.xml"], out err);
                Assert.True(err.isSuccess());
                R_PluEan_2 got = (R_PluEan_2)back.Block[0].Record[1];
                Assert.Equal(4901234567894ul, got.plu_code.Value);
                Assert.Equal(300u, got.price.price.Value);
                Assert.Equal("MILK", got.text.name.Value.TrimEnd());
                Assert.Equal(1500000000000007ul, ((R_PluEan_2)back.Block[0].Record[0]).plu_code.Value);
            }
        }

        [Fact]
        public void XmlThatIsNoFileGivesTheConvertError()
        {
            using (TestFolder dir = new TestFolder())
            {
                EcrError err;
                // Malformed XML gives null with source convert and code 100. Well-formed XML with
                // the wrong root gives 102 from loadXmlFile and 201 from loadXmlTable.
                File.WriteAllText(dir["bad.xml"], "<FILE><RECORD");
                Assert.Null(Ecr.loadXmlFile(dir["bad.xml"], out err));
                Assert.Equal(EcrError.ErrorSource.convert, err.errSource);
                Assert.Equal(100, err.errCode);

                File.WriteAllText(dir["other.xml"], "<SOMETHING/>");
                Assert.Null(Ecr.loadXmlFile(dir["other.xml"], out err));
                Assert.Equal(102, err.errCode);
                Assert.Null(Ecr.loadXmlTable(dir["other.xml"], out err));
                Assert.Equal(201, err.errCode);

                Ecr.saveXmlTable(Taxes(), dir["tax.xml"]);
                // A valid table XML is still rejected by the file loader.
                Assert.Null(Ecr.loadXmlFile(dir["tax.xml"], out err));
                Assert.True(err.isError());
            }
        }

        [Fact]
        public void EveryTableSavedAsXmlLoadsBackEqual()
        {
            using (TestFolder dir = new TestFolder())
            {
                foreach (byte no in TemplateTests.TableNos)
                {
                    // Each table is saved, loaded and saved again, and the two XML texts must
                    // match exactly, so any value lost or reformatted on the way shows up. The
                    // assertion message names the failing table number.
                    Assert.True(Ecr.saveXmlTable(Ecr.createEcrTable(no), dir["a.xml"]).isSuccess());
                    EcrError err;
                    TABLE back = Ecr.loadXmlTable(dir["a.xml"], out err);
                    Assert.True(err.isSuccess(), no + " " + err);
                    Ecr.saveXmlTable(back, dir["b.xml"]);
                    Assert.Equal(File.ReadAllText(dir["a.xml"]), File.ReadAllText(dir["b.xml"]));
                }
                // Default tables alone could hide a lost value, so the tax sample with set entries
                // is also round-tripped.
                Ecr.saveXmlTable(Taxes(), dir["tax.xml"]);
                EcrError e;
                AssertTaxes(Ecr.loadXmlTable(dir["tax.xml"], out e));
            }
        }

        [Fact]
        public void OptionalTableWritesItsEnumValueLikeTheOthers()
        {
            using (TestFolder dir = new TestFolder())
            {
                TABLE table = Ecr.createEcrTable(0xD1);
                ((T_Optional)table.Data).psave_at_time.value = AnswerYn.No;
                Ecr.saveXmlTable(table, dir["opt.xml"]);
                Assert.Contains("<PSAVE_AT_TIME>No</PSAVE_AT_TIME>", File.ReadAllText(dir["opt.xml"]));
                EcrError err;
                Assert.Equal(AnswerYn.No, ((T_Optional)Ecr.loadXmlTable(dir["opt.xml"], out err).Data).psave_at_time.value);
            }
        }

        [Fact]
        public void TableValuesKeepEveryByteOfTheirBinaryLayout()
        {
            // setBinary followed by getBinary must return these 20 bytes unchanged.
            byte[] media = { 0, 0, 0x12, 0x34, 0x41, 0, 0, 0, 0x56, 0x40, 0, 0, 0, 0x78, 0x01, 0, 0, 0x99, 0x99, 0x41 };
            T_Function function = (T_Function)Ecr.createEcrTable(0xD8).Data;
            function.media.setBinary(media);
            Assert.Equal(media, function.media.getBinary());

            TV_LogicalDevices_kp kp = new TV_LogicalDevices_kp();
            // CreateValueMember fills the value members of the bare instance before channel is
            // assigned. The channel byte is expected at offset 2 of the binary.
            ObjectUtil.CreateValueMember(kp);
            kp.channel.Value = new byte[] { 7 };
            Assert.Equal(7, kp.getBinary()[2]);
        }

        [Fact]
        public void XmlSavedAsRegisterDataFilesReadsBackEqual()
        {
            using (TestFolder dir = new TestFolder())
            {
                FILE file = Departments();
                file.AddField(8);
                Ecr.saveXmlFile(file, dir["dept.xml"]);
                // For this file, xmlFileToDatSave writes the .dat and also a .fds file beside it.
                Assert.True(Ecr.xmlFileToDatSave(dir["dept.xml"], dir["dept.dat"]).isSuccess());
                Assert.True(File.Exists(dir["dept.fds"]));
                // err must be assigned before it can be passed by ref, so it takes the result of
                // saving a spare copy.
                EcrError err = Ecr.saveXmlFile(file, dir["x.xml"]);
                FILE back = ConvFormatUtil.datfileToApplicationFile(dir["dept.dat"], ref err);
                Assert.True(err.isSuccess(), err.ToString());
                // The .dat reads back in the second record form, with field 8 added before the
                // save.
                R_Depatment_2 rec = (R_Depatment_2)back.Block[0].Record[1];
                Assert.Equal(12, rec.dept_code.Value);
                Assert.Equal(1250u, rec.price.price.Value);
                Assert.Equal("BREAD", rec.text.name.Value.TrimEnd());

                // A 255-block file is written as the .dat plus per-block files with numbered
                // extensions, of which .002 and .255 are checked. It reads back with all 255
                // blocks.
                FILE hourly = Ecr.createEcrFile(0x61, 255, 1, new byte[] { 8 });
                Ecr.saveXmlFile(hourly, dir["hour.xml"]);
                Assert.True(Ecr.xmlFileToDatSave(dir["hour.xml"], dir["hour.dat"]).isSuccess());
                Assert.True(File.Exists(dir["hour.002"]) && File.Exists(dir["hour.255"]));
                Assert.Equal(255, ConvFormatUtil.datfileToApplicationFile(dir["hour.dat"], ref err).Block.Length);

                // Tables convert the same way and read back through datfileToApplicationTable.
                Ecr.saveXmlTable(Taxes(), dir["tax.xml"]);
                Assert.True(Ecr.xmlFileToDatSave(dir["tax.xml"], dir["tax.dat"]).isSuccess());
                AssertTaxes(ConvFormatUtil.datfileToApplicationTable(dir["tax.dat"], ref err));
                Assert.True(err.isSuccess());
            }
        }
    }
}
