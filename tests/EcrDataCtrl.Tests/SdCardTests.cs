/*
 * Tests the controller's SD card functions against a fake card built in a temp folder. SdCard
 * points the process working directory at a fresh TestFolder and creates the relative
 * E:/SHARP/ECRER2X7 card root. Each test wraps its work in one SdCard, so the directory is
 * restored and the folder deleted even when an assertion fails. The tests cover drive and
 * user-folder discovery, export and import round trips that reuse the XmlConversionTests samples,
 * and the QuickBooks sales folders and CSV readers.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using EcrDataCtrl.Format;
using EcrDataCtrl.Format.FileData;
using EcrDataCtrl.Format.TableData;
using Xunit;
using Ecr = EcrDataCtrl.EcrDataCtrl;

namespace EcrDataCtrl.Tests
{
    /// <summary>A temp working folder holding E:/SHARP/ECRER2X7/, the card of drive E.</summary>
    public sealed class SdCard : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the caller's
        /// working directory before the constructor changes it.
        /// </summary>
        private readonly string _oldDirectory = Environment.CurrentDirectory;
        public readonly TestFolder Folder = new TestFolder();
        public readonly Ecr Ctrl = new Ecr();

        public SdCard()
        {
            // The working directory is process-wide state. Setting it before the CreateDirectory
            // call makes the relative card root resolve against the temp folder.
            Environment.CurrentDirectory = Folder.Path;
            Directory.CreateDirectory(Path.Combine("E:", "SHARP", "ECRER2X7"));
        }

        public void Dispose()
        {
            // Restoring the old directory first moves the process out of the temp folder before
            // that folder is deleted.
            Environment.CurrentDirectory = _oldDirectory;
            Folder.Dispose();
        }
    }

    public class SdCardTests
    {
        [Fact]
        public void DriveListHoldsTheLettersWhoseRootExists()
        {
            using (SdCard card = new SdCard())
            {
                // At first only E has the SHARP/ECRER2X7 root. Once G gets one, it is listed too,
                // in letter order.
                Assert.Equal(new[] { "E" }, card.Ctrl.getSdcardDriveList());
                Directory.CreateDirectory(Path.Combine("G:", "SHARP", "ECRER2X7"));
                Assert.Equal(new[] { "E", "G" }, card.Ctrl.getSdcardDriveList());
            }
        }

        [Fact]
        public void UserFoldersAreCheckedCreatedAndListed()
        {
            using (SdCard card = new SdCard())
            {
                // SHOP-1 passes. An 11-character name, a lower-case name and drive F, which has no
                // card root, are each rejected.
                Assert.True(card.Ctrl.isValidUserFolderName("E", "SHOP-1"));
                Assert.False(card.Ctrl.isValidUserFolderName("E", "TOOLONGNAME"));
                Assert.False(card.Ctrl.isValidUserFolderName("E", "shop"));
                Assert.False(card.Ctrl.isValidUserFolderName("F", "SHOP"));
                Assert.True(card.Ctrl.createUserFolder("E", "SHOP-1"));
                // A second create of the same name returns false because the folder already
                // exists.
                Assert.False(card.Ctrl.createUserFolder("E", "SHOP-1"));
                // Path.Combine with one argument returns it unchanged. Creating the user folder is
                // expected to also lay out its QuickBooks folder and LOGDATA/EJ beneath it.
                Assert.True(Directory.Exists(Path.Combine(card.Ctrl.makeUserFolderPath("E", "SHOP-1"))));
                Assert.True(Directory.Exists(card.Ctrl.makeQuickBooksFolderPath("E", "SHOP-1")));
                Assert.True(Directory.Exists(Path.Combine("E:", "SHARP", "ECRER2X7", "SHOP-1", "LOGDATA", "EJ")));
                Directory.CreateDirectory(Path.Combine("E:", "SHARP", "ECRER2X7", "lower"));
                // The lower-case folder made directly on the card is left out of the listing. The
                // listing holds full paths, so only the final names are compared.
                Assert.Equal(new[] { "SHOP-1" }, card.Ctrl.getSdcardUserFolderList("E").Select(Path.GetFileName));

                // With SHOP-1 and U0 to U198, the card holds 200 upper-case user folders plus the
                // lower one, and the test expects any further name to be refused.
                for (int i = 0; i < 199; i++) Directory.CreateDirectory(Path.Combine("E:", "SHARP", "ECRER2X7", "U" + i));
                Assert.False(card.Ctrl.isValidUserFolderName("E", "LAST"));
            }
        }

        [Fact]
        public void ExportedFilesAndTablesImportBackEqual()
        {
            using (SdCard card = new SdCard())
            {
                card.Ctrl.createUserFolder("E", "SHOP");
                string path = card.Ctrl.makeUserFolderPath("E", "SHOP");
                Ecr c = card.Ctrl;
                FILE dept = XmlConversionTests.Departments();
                // Secret code 77 is set on a first-form R_ClerkPreset record. After import it is
                // read from R_ClerkPreset_2, so import hands back the second form.
                FILE clerk = Ecr.createEcrFile(0x51, 1, 2, new byte[] { 1, 4 });
                ((R_ClerkPreset)clerk.Block[0].Record[1]).preset.secret_code.Value = 77;
                FILE logo = Ecr.createEcrFile(0xA1, 1, 2, new byte[] { 1 });
                // A file of 255 blocks checks that a multi-block file survives export and import
                // with all its blocks.
                FILE hourly = Ecr.createEcrFile(0x61, 255, 2, new byte[] { 8 });
                Assert.True(c.exportSdCardDeptdt(dept, path) && c.exportSdCardClerkdt(clerk, path));
                Assert.True(c.exportSdCardLogodt(logo, path) && c.exportSdCardPludt(hourly, path));
                Assert.True(c.exportSdCardTaxTb(XmlConversionTests.Taxes(), path));
                Assert.True(c.exportSdCardTmLog1Tb(Ecr.createEcrTable(0xEE), path));
                Assert.True(c.exportSdCardTmLog2Tb(Ecr.createEcrTable(0xD0), path));

                // The same file and table variables are passed by ref to each import in turn, and
                // each call replaces what the previous one left.
                FILE file = null;
                Assert.True(c.importSdCardDeptdt(path, ref file));
                // The price 1250 set by Departments on a first-form record comes back on the
                // second-form R_Depatment_2.
                Assert.Equal(1250u, ((R_Depatment_2)file.Block[0].Record[1]).price.price.Value);
                Assert.True(c.importSdCardClerkdt(path, ref file));
                Assert.Equal(77, ((R_ClerkPreset_2)file.Block[0].Record[1]).preset.secret_code.Value);
                Assert.True(c.importSdCardLogodt(path, ref file));
                Assert.Equal(2, file.Block[0].Record.Length);
                Assert.True(c.importSdCardPludt(path, ref file));
                Assert.Equal(255, file.Block.Length);
                TABLE table = null;
                Assert.True(c.importSdCardTaxTb(path, ref table));
                XmlConversionTests.AssertTaxes(table);
                Assert.True(c.importSdCardTmLog1Tb(path, ref table));
                Assert.Equal(0xEE, table.TableNo);
                Assert.True(c.importSdCardTmLog2Tb(path, ref table));
                Assert.Equal(0xD0, table.TableNo);

                // NONE was never created, so each import from it is expected to return false.
                string empty = card.Ctrl.makeUserFolderPath("E", "NONE");
                Assert.False(c.importSdCardDeptdt(empty, ref file));
                Assert.False(c.importSdCardTaxTb(empty, ref table));
            }
        }

        [Fact]
        public void SalesCsvFilesBecomeDepartmentAndTotalRows()
        {
            using (SdCard card = new SdCard())
            {
                card.Ctrl.createUserFolder("E", "SHOP");
                string path = card.Ctrl.makeQuickBooksFolderPath("E", "SHOP");
                // The QuickBooks folder path ends in a separator, so plain concatenation puts the
                // CSV inside it.
                File.WriteAllLines(path + "DEPTX1.CSV", new[] { "No,Dept,Text,Price,Flag", "1,\"DEPT01\",BREAD,120,+", "2,DEPT02,MILK,300," });
                File.WriteAllLines(path + "TRANSX1.CSV", new[] { "Name,x,Qty,Amount", "SBTL (-),,2,-50", "CASH,,1,370", "TAX1,,5,24" });
                ArrayList rows = new ArrayList();
                // A return of 0 marks success. Headers are skipped, quotes are dropped and only
                // the first four department columns are kept. Total rows lose their empty second
                // column and CASH is left out. Total rows are numbered from 1 by kept rows only,
                // so TAX1 becomes 2, with quantity 1.
                Assert.Equal(0, card.Ctrl.importSdCardSales(path, ref rows));
                Assert.Equal(new[] { "1,DEPT01,BREAD,120", "2,DEPT02,MILK,300", "1,SBTL (-),2,-50", "2,TAX1,1,24" },
                    rows.Cast<string[]>().Select(r => string.Join(",", r)));

                // An extra file named after both CSVs makes the call return 1. A folder that does
                // not exist gives -1.
                File.WriteAllText(path + "DEPTX1_TRANSX1.CSV", "");
                Assert.Equal(1, card.Ctrl.importSdCardSales(path, ref rows));
                Assert.Equal(-1, card.Ctrl.importSdCardSales(card.Ctrl.makeQuickBooksFolderPath("E", "NONE"), ref rows));
            }
        }

        [Fact]
        public void QuickBooksFoldersAndCsvRowsAreFound()
        {
            using (SdCard card = new SdCard())
            {
                card.Ctrl.createUserFolder("E", "SHOP");
                string sales = card.Ctrl.makeQuickBooksFolderPath("E", "SHOP");
                string today = DateTime.Now.ToString("yyMMdd");
                // Four folders named yyMMdd plus a letter each get DEPTX1.CSV; only the today B
                // folder lacks TRANSX1.CSV.
                foreach (string name in new[] { today + "A", today + "B", "991231A", "000101A" })
                {
                    Directory.CreateDirectory(sales + name);
                    File.WriteAllText(Path.Combine(sales + name, "DEPTX1.CSV"), "No,Dept\n1,A\n");
                    if (name != today + "B") File.WriteAllText(Path.Combine(sales + name, "TRANSX1.CSV"), "x");
                }
                // Only today's folder holding both CSV files is listed. Today B lacks TRANSX1.CSV,
                // and the other two carry a different prefix.
                Assert.Equal(new[] { today + "A" }, card.Ctrl.getSdcardQuickBooksFolderList(sales).Select(Path.GetFileName));
                // Without SRECORD.REC the test expects 991231A, returned with a trailing
                // separator. Once SRECORD.REC names 000101A, that folder is returned instead.
                Assert.Equal(sales + "991231A" + Path.DirectorySeparatorChar, card.Ctrl.getSdcardQuickBooksFolder(sales));
                File.WriteAllText(sales + "SRECORD.REC", "000101A");
                Assert.Equal(sales + "000101A" + Path.DirectorySeparatorChar, card.Ctrl.getSdcardQuickBooksFolder(sales));

                ArrayList rows = new ArrayList();
                // Here the header line is kept as rows[0], so the first data row is rows[1]. A
                // missing file gives -1.
                Assert.Equal(0, card.Ctrl.getSdcardCsvFileGet(Path.Combine(sales + "000101A", "DEPTX1.CSV"), ref rows));
                Assert.Equal(new[] { "1", "A" }, (string[])rows[1]);
                Assert.Equal(-1, card.Ctrl.getSdcardCsvFileGet(sales + "MISSING.CSV", ref rows));
            }
        }
    }
}
