/*
 * Drives a MivenoLogger through its cycle: properties are set, then Start, log calls, Flush and
 * Stop run in turn. The files it wrote in a temporary folder are then read back in code page 1251.
 * The tests cover filtering by level, the OFF level kept through SaveConfig and LoadConfig,
 * starting again after a Stop, and a Flush whose folder has been deleted.
 */
using System;
using System.IO;
using System.Text;
using MELVILIA.Config;
using Xunit;

namespace Tests.MELVILIAConfig
{
    public class MivenoLoggerTests
    {
        [Fact]
        public void WritesLinesUpToItsLevelIntoTheDailyFile()
        {
            var dir = Path.Combine(Path.GetTempPath(), "zvitlog" + Guid.NewGuid().ToString("N"));
            var logger = new MivenoLogger { LogDir = dir, LogPrefix = "test", LogLevel = LogLevel.Warn };
            logger.Start();
            logger.LogError("Method", "broken");
            logger.LogWarning("Method", "careful");
            logger.LogInfo("Method", "hidden");
            // Flush runs before Stop and before the file is read, so the assertions see every
            // written line.
            logger.Flush();
            logger.Stop();

            // Only the prefix, the '=' and the .log extension are matched, so the test does not
            // depend on the day part of the name; exactly one such file must exist.
            var file = Assert.Single(Directory.GetFiles(dir, "test=*.log"));
            var text = File.ReadAllText(file, Encoding.GetEncoding(1251));
            // At level Warn both the error and the warning are written, each with the EXCEPTION
            // marker, while the Info line below the level is dropped.
            Assert.Contains("EXCEPTION Method broken", text);
            Assert.Contains("EXCEPTION Method careful", text);
            Assert.DoesNotContain("hidden", text);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OffWritesNothingAndTheLevelIsKeptInLogConfig()
        {
            var dir = Path.Combine(Path.GetTempPath(), "zvitlog" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var logger = new MivenoLogger { LogDir = dir, LogLevel = LogLevel.OFF };
            logger.SaveConfig();
            // Trace is set before LoadConfig, so the assert proves the level came from the saved
            // config and was not simply left as it was set.
            logger.LogLevel = LogLevel.Trace;
            logger.LoadConfig();
            Assert.Equal(LogLevel.OFF, logger.LogLevel);

            logger.Start();
            logger.LogError("Method", "broken");
            logger.Stop();
            // With OFF no line may reach a file: any .log file present must be empty, and finding
            // no file passes as well.
            foreach (var file in Directory.GetFiles(dir, "*.log"))
                Assert.Equal(0, new FileInfo(file).Length);
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The server's restart (console "stop", then "start") stops its log and starts it again.
        /// </summary>
        [Fact]
        public void StartsAgainAfterAStop()
        {
            var dir = Path.Combine(Path.GetTempPath(), "zvitlog" + Guid.NewGuid().ToString("N"));
            var logger = new MivenoLogger { LogDir = dir, LogPrefix = "test", LogLevel = LogLevel.Warn };
            logger.Start();
            logger.Stop();
            logger.Start();
            logger.LogError("Method", "after restart");
            logger.Flush();
            logger.Stop();

            var file = Assert.Single(Directory.GetFiles(dir, "test=*.log"));
            Assert.Contains("EXCEPTION Method after restart", File.ReadAllText(file, Encoding.GetEncoding(1251)));
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// A log folder taken away while the program runs: no file can be opened, and Flush returns all the same.
        /// </summary>
        [Fact]
        public void FlushReturnsWhenNoFileCanBeOpened()
        {
            var dir = Path.Combine(Path.GetTempPath(), "zvitlog" + Guid.NewGuid().ToString("N"));
            var logger = new MivenoLogger { LogDir = dir, LogPrefix = "test", LogLevel = LogLevel.Warn };
            logger.Start();
            // Deleting the folder after Start leaves the logger with no place to open its file.
            Directory.Delete(dir, true);
            logger.LogError("Method", "lost");
            // Flush runs on a background thread, so if it hung, the ten-second Join would fail the
            // test without keeping the process alive.
            var flush = new System.Threading.Thread(logger.Flush) { IsBackground = true };
            flush.Start();
            Assert.True(flush.Join(10000));
            logger.Stop();
        }
    }
}
