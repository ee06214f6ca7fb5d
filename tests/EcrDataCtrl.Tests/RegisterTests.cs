/*
 * Runs EcrDataCtrl end to end against the register reached through its communication setting,
 * whose store folder is given by ELMID_STORE. Each test builds a fresh Register, transfers files,
 * tables, the all-RAM image or queued job commands, and checks both the data read back and
 * journal.txt, where each received command string shows up as one line in order. DialogClicker
 * presses the progress dialog's button while a run blocks the test thread. Parallel runs are off
 * for the assembly, as the environment variables and open forms are process-wide.
 */
using System;
using System.IO;
using EcrDataCtrl.Communication;
using EcrDataCtrl.Format;
using EcrDataCtrl.Format.FileData;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EcrDataCtrl.Format.TableData;
using EcrDataCtrl.Job;
using Xunit;
using Ecr = EcrDataCtrl.EcrDataCtrl;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EcrDataCtrl.Tests
{
    /// <summary>A work folder and a fresh store of the register stand-in (stubs/ELMid).</summary>
    public sealed class Register : IDisposable
    {
        /// <summary>
        /// Work takes the files the tests send and receive; Store is the register's store, holding
        /// journal.txt and files such as T_D6.fds.
        /// </summary>
        public readonly TestFolder Work = new TestFolder();
        public readonly TestFolder Store = new TestFolder();
        public readonly Ecr Ctrl = new Ecr();

        public Register(CommunicationSetting setting = null)
        {
            Environment.SetEnvironmentVariable("ELMID_STORE", Store.Path);
            // Null removes the variable, so the 5000 ms delay set by the cancel test does not slow
            // later tests.
            Environment.SetEnvironmentVariable("ELMID_DELAY_MS", null);
            // USB by default; getCommType reports 0 for it and 1 for RS232.
            Ctrl.initCommunicationSetting(setting ?? new CommunicationUsbSetting());
        }

        /// <summary>
        /// Read anew on every call, so each assert sees every line written so far, e.g. "/10-00/".
        /// </summary>
        public string[] Journal { get { return File.ReadAllLines(Store["journal.txt"]); } }

        public void Dispose() { Work.Dispose(); Store.Dispose(); }
    }

    /// <summary>Clicks the button of the progress dialog from its own message loop.</summary>
    internal sealed class DialogClicker : IDisposable
    {
        /// <summary>
        /// A Forms timer raises Tick from the message loop of the thread that created it, so it can
        /// press buttons while the call that shows the dialog has not returned.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// The second list box's rows as last copied when a button was pressed; stays null if no
        /// form had exactly two list boxes.
        /// </summary>
        public string[] PacketBoard;

        /// <param name="cancel">press Cancel while the run goes on; else press Close once it has finished</param>
        public DialogClicker(bool cancel)
        {
            // Cancel fires after 300 ms, in the cancel test into a run slowed to 5000 ms; Close is
            // polled every 50 ms until the run ends.
            _timer.Interval = cancel ? 300 : 50;
            _timer.Tick += delegate
            {
                // Copied first because pressing a button can close a form and change OpenForms
                // mid-loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Single throws unless the form has exactly one button.
                    Button button = form.Controls.OfType<Button>().Single();
                    // When closing, a button not yet reading "Close" means the run is still going,
                    // so the form is left alone.
                    if (!cancel && button.Text != "Close") continue;
                    ListBox[] boards = form.Controls.OfType<ListBox>().ToArray();
                    if (boards.Length == 2) PacketBoard = boards[1].Items.Cast<string>().ToArray();
                    button.PerformClick();
                }
            };
            // It keeps ticking until disposed, so every dialog inside the using block gets
            // pressed.
            _timer.Start();
        }

        public void Dispose() { _timer.Dispose(); }
    }

    /// <summary>
    /// Every test makes its own Register, so the journal holds only that test's commands.
    /// </summary>
    public class RegisterTests
    {
        [Fact]
        public void LinkSettingAndPasswordReachTheRegister()
        {
            using (Register reg = new Register(new CommunicationRs232()))
            {
                Assert.Equal(1, reg.Ctrl.getCommType());
                reg.Ctrl.initCommunicationSetting(new CommunicationUsbSetting());
                Assert.Equal(0, reg.Ctrl.getCommType());
                reg.Ctrl.setPassword("1234");
                EcrError err;
                // 0xD0 as a freshly created table; the download shows as "10-00" and the upload as
                // "20-00" with the table code D0.
                reg.Ctrl.ecrTableDownload(Ecr.createEcrTable(0xD0), reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                reg.Ctrl.initCommunicationSetting(new CommunicationRs232());
                reg.Ctrl.ecrTableUpload(0xD0, reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                // Both lines keep the "/P1234/" prefix though the link changed between the calls,
                // so the password outlasts initCommunicationSetting.
                Assert.Equal(new[] { "/P1234/10-00/", "/P1234/20-00/D0/" }, reg.Journal);
            }
        }

        [Fact]
        public void FileDownloadedThenUploadedGivesBackEqualRecords()
        {
            using (Register reg = new Register())
            {
                EcrError err;
                reg.Ctrl.ecrFileDownload(XmlConversionTests.Departments(), reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                // A null field list uploads file 0x01 whole; the records come back as the _2 types
                // with text padded, hence TrimEnd.
                FILE back = reg.Ctrl.ecrFileUpload(0x01, null, reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                R_Depatment_2 rec = (R_Depatment_2)back.Block[0].Record[1];
                Assert.Equal(12, rec.dept_code.Value);
                Assert.Equal(1250u, rec.price.price.Value);
                Assert.Equal("BREAD", rec.text.name.Value.TrimEnd());
                Assert.Equal(new[] { "/10-00/", "/20-00/01/" }, reg.Journal);
            }
        }

        [Fact]
        public void PluAndClerkPresetComeBackEqualAndAFieldListSendsItsMask()
        {
            using (Register reg = new Register())
            {
                EcrError err;
                FILE plu = Ecr.createEcrFile(0x11, 1, 2, new byte[] { 1, 3, 4 });
                ((R_PluEan)plu.Block[0].Record[0]).plu_code.Value = 4901234567894;
                ((R_PluEan)plu.Block[0].Record[0]).price.price.Value = 480;
                reg.Ctrl.ecrFileDownload(plu, reg.Work.Path, out err);
                FILE clerk = Ecr.createEcrFile(0x51, 1, 3, new byte[] { 1, 4 });
                ((R_ClerkPreset)clerk.Block[0].Record[2]).preset.secret_code.Value = 4321;
                reg.Ctrl.ecrFileDownload(clerk, reg.Work.Path, out err);

                FILE pluBack = reg.Ctrl.ecrFileUpload(0x11, new byte[] { 1, 3, 4 }, reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                R_PluEan_2 p = (R_PluEan_2)pluBack.Block[0].Record[0];
                Assert.Equal(4901234567894ul, p.plu_code.Value);
                Assert.Equal(480u, p.price.price.Value);
                FILE clerkBack = reg.Ctrl.ecrFileUpload(0x51, null, reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                // Three records come back, and record 2 keeps the secret code set before download.
                Assert.Equal(3, clerkBack.Block[0].Record.Length);
                Assert.Equal(4321, ((R_ClerkPreset_2)clerkBack.Block[0].Record[2]).preset.secret_code.Value);
                // Journal[2] is the PLU upload, the third command after the two downloads; with a
                // field list it gets an extra last parameter beside the empty ones.
                Assert.Equal("/20-00/11///B0000000000000000000/", reg.Journal[2]);
            }
        }

        [Fact]
        public void TableDownloadedThenUploadedGivesBackEqualValues()
        {
            using (Register reg = new Register())
            {
                EcrError err;
                reg.Ctrl.ecrTableDownload(XmlConversionTests.Taxes(), reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                XmlConversionTests.AssertTaxes(reg.Ctrl.ecrTableUpload(0xD6, reg.Work.Path, out err));
                Assert.True(err.isSuccess(), err.ToString());
            }
        }

        [Fact]
        public void AllRamDownloadedThenUploadedGivesBackTheImage()
        {
            using (Register reg = new Register())
            {
                // 5000 bytes of i * 7 cut to a byte, e.g. i = 37 gives 259, stored as 3; since 7
                // and 256 share no factor the pattern repeats only every 256 bytes, so a shifted
                // or cut image fails the comparison.
                byte[] image = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
                File.WriteAllBytes(reg.Work["ram.dat"], image);
                EcrError err;
                reg.Ctrl.ecrAllRamDownload(reg.Work["ram.dat"], out err);
                Assert.True(err.isSuccess(), err.ToString());
                reg.Ctrl.ecrAllRamUpload(reg.Work["back.dat"], out err);
                Assert.True(err.isSuccess(), err.ToString());
                Assert.Equal(image, File.ReadAllBytes(reg.Work["back.dat"]));
                // One download line and one upload line, neither with a file code.
                Assert.Equal(new[] { "/40-00/", "/50-00/" }, reg.Journal);
            }
        }

        /// <summary>
        /// Sets the file path and builds commandString before queueing, so the journal can be
        /// compared with each command's own string.
        /// </summary>
        private static T Queued<T>(T command, string path) where T : JobCommand
        {
            command.setIoFilePath(path);
            command.makeCommandString();
            return command;
        }

        [Fact]
        public void QueuedCommandsRunAndTheRegisterGetsTheirStrings()
        {
            using (Register reg = new Register())
            {
                RjeXZModeCommand xz = new RjeXZModeCommand();
                xz.modeSelect = RjeXZModeCommand.ModeSelect.z2;
                xz.setXzJobNo(3);
                RjePgmModeCommand pgm = new RjePgmModeCommand();
                pgm.modeSelect = RjePgmMode.ModeSelect.ej_clear;
                RjeSrvModeCommand srv = new RjeSrvModeCommand();
                srv.setFileGroupNo(0x11);
                SdDataUploadCommand sd = new SdDataUploadCommand();
                sd.fileSelect = AuxiliarySddata.Auxiliary.ej_data;
                JobCommand[] commands = { Queued(xz, null), Queued(pgm, null), Queued(srv, null), Queued(new ErOffCommand(), null),
                    Queued(sd, reg.Work["sd"]), Queued(new UploadSdDataCommand(), reg.Work["fds"]) };
                // Queued at indexes 0 to 5 in order, which becomes the run order the journal
                // shows.
                for (int i = 0; i < commands.Length; i++) Assert.True(reg.Ctrl.createJob(commands[i], commands[i].ioFileFullPath, i));
                // An extra command inserted at 0 and removed again leaves the six in order; index
                // 6 lies past them, so that removal fails.
                Assert.True(reg.Ctrl.createJob(new ErOffCommand(), null, 0));
                Assert.True(reg.Ctrl.removeJob(0));
                Assert.False(reg.Ctrl.removeJob(6));
                // A fresh UploadTableCommand is refused.
                Assert.False(reg.Ctrl.createJob(new UploadTableCommand(), null, 0));

                List<JobResult> results;
                Assert.Equal(JobResult.Result.resultNormal, reg.Ctrl.jobExec(out results));
                Assert.All(results, r => Assert.Equal(JobResult.Result.resultNormal, r.commResult));
                Assert.Equal(commands.Select(c => c.commandString), reg.Journal);
                Assert.Equal("/32-01/0203/", xz.commandString);
                RjeXZModeCommand ranged = new RjeXZModeCommand();
                // A range without a start is accepted by setRange but fails isValidRangeData.
                Assert.True(ranged.setRange(null, "099"));
                Assert.False(ranged.isValidRangeData());
                // The SD data upload wrote sd.dat beside its path, holding the journal's first
                // five lines, its own command included.
                Assert.Equal(reg.Journal.Take(5), File.ReadAllLines(reg.Work["sd.dat"]));

                Assert.True(reg.Ctrl.createJob(new ErOffCommand(), null, 0));
                // clearJob drops the queued command, so the next run yields one result and the
                // journal grows from 6 to 7 lines.
                Assert.True(reg.Ctrl.clearJob());
                reg.Ctrl.createJob(Queued(new ErOffCommand(), null), null, 0);
                reg.Ctrl.jobExec(out results);
                Assert.Single(results);
                Assert.Equal(7, reg.Journal.Length);
            }
        }

        [Fact]
        public void EchoAndStatusRepliesAppearOnTheResultDialog()
        {
            CommunicationUsbSetting setting = new CommunicationUsbSetting();
            // This cancel form type shows the dialog with the two list boxes the clicker reads the
            // replies from.
            setting.cancelFormType = CommunicationSetting.CancelFormType.WithDispMessage;
            using (Register reg = new Register(setting))
            {
                EchobackCommand echo = new EchobackCommand();
                echo.setSendText("HELLO ECR");
                reg.Ctrl.createJob(Queued(echo, reg.Work["echo"]), null, 0);
                List<JobResult> results;
                using (DialogClicker clicker = new DialogClicker(false))
                {
                    Assert.Equal(JobResult.Result.resultNormal, reg.Ctrl.jobExec(out results));
                    // The echo reply holds the text that was sent.
                    Assert.Equal(new[] { "HELLO ECR" }, clicker.PacketBoard);
                }
                reg.Ctrl.createJob(Queued(new StatusInquiryCommand(), reg.Work["status"]), null, 0);
                using (DialogClicker clicker = new DialogClicker(false))
                {
                    Assert.Equal(JobResult.Result.resultNormal, reg.Ctrl.jobExec(out results));
                    Assert.Equal(new[] { "9300" }, clicker.PacketBoard);
                }
                // Queued without makeCommandString and without send text, this run ends
                // resultUnknown and adds no journal line; the two lines come from the two earlier
                // runs.
                reg.Ctrl.createJob(new EchobackCommand(), null, 0);
                Assert.Equal(JobResult.Result.resultUnknown, reg.Ctrl.jobExec(out results));
                Assert.Equal(new[] { "/93-00/", "/99-00/" }, reg.Journal);
            }
        }

        [Fact]
        public void ErrorsNameTheirSourceAndCode()
        {
            using (Register reg = new Register())
            {
                EcrError err;
                // Nothing was downloaded to Work, so the upload finds no fds file and fails as a
                // communication error, code 3.
                Assert.Null(reg.Ctrl.ecrFileUpload(0x11, null, reg.Work.Path, out err));
                Assert.Equal(EcrError.ErrorSource.communication, err.errSource);
                Assert.Equal(3, err.errCode);
                Assert.Equal("FDS file access error", err.errString);

                // A missing folder gives code 100 for table upload and file download alike; file
                // code 0 gives 101.
                Assert.Null(reg.Ctrl.ecrTableUpload(0xD6, reg.Work["missing"], out err));
                Assert.Equal(new object[] { EcrError.ErrorSource.other, 100 }, new object[] { err.errSource, err.errCode });
                reg.Ctrl.ecrFileDownload(XmlConversionTests.Departments(), reg.Work["missing"], out err);
                Assert.Equal(100, err.errCode);
                Assert.Null(reg.Ctrl.ecrFileUpload(0, null, reg.Work.Path, out err));
                Assert.Equal(new object[] { EcrError.ErrorSource.other, 101 }, new object[] { err.errSource, err.errCode });
                // All-RAM download of an absent file gives 103; upload to a path ending in a
                // separator, which has no file name, gives 200.
                reg.Ctrl.ecrAllRamDownload(reg.Work["none.dat"], out err);
                Assert.Equal(new object[] { EcrError.ErrorSource.other, 103 }, new object[] { err.errSource, err.errCode });
                reg.Ctrl.ecrAllRamUpload(reg.Work.Path + Path.DirectorySeparatorChar, out err);
                Assert.Equal(new object[] { EcrError.ErrorSource.other, 200 }, new object[] { err.errSource, err.errCode });
            }
        }

        [Fact]
        public void CancelDuringATransferEndsTheRunAsCancelled()
        {
            using (Register reg = new Register())
            {
                // The delay keeps the transfer going past the clicker's 300 ms cancel; the next
                // Register clears it.
                Environment.SetEnvironmentVariable("ELMID_DELAY_MS", "5000");
                EcrError err;
                using (new DialogClicker(true))
                {
                    reg.Ctrl.ecrTableDownload(XmlConversionTests.Taxes(), reg.Work.Path, out err);
                }
                Assert.True(err.isCommunicationCancel(), err.ToString());
                // A cancelled download leaves no T_D6.fds in the store.
                Assert.False(File.Exists(reg.Store["T_D6.fds"]));
            }
        }
    }
}
