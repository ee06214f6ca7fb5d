/*
 * Checks that a configured Logger records both library trace, from constructing EcrDataCtrl, and
 * direct messages, then that a small size limit rolls the file into numbered backups.
 */
using System.IO;
using Xunit;

namespace EcrDataCtrl.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void ConfiguredLoggerWritesLibraryTraceAndRollsItsFiles()
        {
            // left in place: the trace stays configured for the rest of the run
            string dir = Path.Combine(Path.GetTempPath(), "ecr-log");
            // Old logs from an earlier run would satisfy the Contains checks, so the folder starts
            // empty.
            if (Directory.Exists(dir)) { Directory.Delete(dir, true); }

            Assert.True(Logger.Configure(100000, 2, dir, "ecr.log"));
            new EcrDataCtrl();
            // Braces with no arguments must come out literally, not be treated as a format string.
            Logger.WriteDebug("{braces} stay {0}");
            string text = File.ReadAllText(Path.Combine(dir, "ecr.log"));
            Assert.Contains(" : TestStart", text);
            Assert.Contains("EcrDataCtrl.EcrDataCtrl.initialize()", text);
            Assert.Contains(" : {braces} stay {0}", text);

            Assert.True(Logger.Configure(10, 2, dir, "ecr.log"));
            for (int i = 0; i < 4; i++) { Logger.WriteDebug("line " + i); }
            Assert.Contains("line 3", File.ReadAllText(Path.Combine(dir, "ecr.log")));
            Assert.Contains("line 2", File.ReadAllText(Path.Combine(dir, "ecr.log.1")));
            Assert.Contains("line 1", File.ReadAllText(Path.Combine(dir, "ecr.log.2")));
            Assert.False(File.Exists(Path.Combine(dir, "ecr.log.3")));
            Assert.True(Logger.Configure(1 << 20, 2, dir, "ecr.log"));
        }
    }
}
