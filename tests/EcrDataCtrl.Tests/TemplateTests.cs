using System.IO;
using EcrDataCtrl.Format;
using EcrDataCtrl.Format.FileData;
using Xunit;
using Ecr = EcrDataCtrl.EcrDataCtrl;

namespace EcrDataCtrl.Tests
{
    public class TemplateTests
    {
        [Fact]
        public void CreateEcrTableGivesTheTableTemplate()
        {
            TABLE table = Ecr.createEcrTable(0xD6);
            Assert.Equal(0xD6, table.TableNo);
            Assert.NotNull(table.Data);
        }

        [Fact]
        public void FileSavedAsXmlLoadsBackEqual()
        {
            FILE file = Ecr.createEcrFile(0x01, 1, 2, new byte[] { 1, 3, 4 });
            R_Depatment rec = (R_Depatment)file.Block[0].Record[1];
            rec.dept_code.Value = 12;
            rec.price.price.Value = 1250;
            rec.text.name.Value = "BREAD";

            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            Assert.True(Ecr.saveXmlFile(file, path).isSuccess());
            EcrError err;
            FILE back = Ecr.loadXmlFile(path, out err);
            File.Delete(path);

            Assert.True(err.isSuccess());
            R_Depatment got = (R_Depatment)back.Block[0].Record[1];
            Assert.Equal(12, got.dept_code.Value);
            Assert.Equal(1250u, got.price.price.Value);
            Assert.Equal("BREAD", got.text.name.Value.TrimEnd());
        }
    }
}
