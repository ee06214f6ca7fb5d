using System;
using System.IO;
using EcrDataCtrl.Communication;
using EcrDataCtrl.Format;
using EcrDataCtrl.Format.FileData;
using Xunit;
using Ecr = EcrDataCtrl.EcrDataCtrl;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EcrDataCtrl.Tests
{
    /// <summary>A work folder and a fresh store of the register stand-in (stubs/ELMid).</summary>
    public sealed class Register : IDisposable
    {
        public readonly TestFolder Work = new TestFolder();
        public readonly TestFolder Store = new TestFolder();
        public readonly Ecr Ctrl = new Ecr();

        public Register(CommunicationSetting setting = null)
        {
            Environment.SetEnvironmentVariable("ELMID_STORE", Store.Path);
            Environment.SetEnvironmentVariable("ELMID_DELAY_MS", null);
            Ctrl.initCommunicationSetting(setting ?? new CommunicationUsbSetting());
        }

        public string[] Journal { get { return File.ReadAllLines(Store["journal.txt"]); } }

        public void Dispose() { Work.Dispose(); Store.Dispose(); }
    }

    public class RegisterTests
    {
        [Fact]
        public void FileDownloadedThenUploadedGivesBackEqualRecords()
        {
            using (Register reg = new Register())
            {
                EcrError err;
                reg.Ctrl.ecrFileDownload(XmlConversionTests.Departments(), reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                FILE back = reg.Ctrl.ecrFileUpload(0x01, null, reg.Work.Path, out err);
                Assert.True(err.isSuccess(), err.ToString());
                R_Depatment_2 rec = (R_Depatment_2)back.Block[0].Record[1];
                Assert.Equal(12, rec.dept_code.Value);
                Assert.Equal(1250u, rec.price.price.Value);
                Assert.Equal("BREAD", rec.text.name.Value.TrimEnd());
                Assert.Equal(new[] { "/10-00/", "/20-00/01/" }, reg.Journal);
            }
        }
    }
}
