/*
 * Checks update.UpdateLauncher applying unpacked packages to a program folder whose version is
 * read from config/global.xml. The constructor makes that folder at 05.02.017, with a.txt holding
 * "old". MakePackage writes a package folder naming its source and end versions, plus an a.txt
 * marked with the end version. The tests apply a chain of numbered subfolders, refuse a package
 * whose source version does not match, and run update.exe as its own process so that it loads
 * updategui.dll from the package.
 */
using System;
using System.Diagnostics;
using System.IO;
using update;
using Xunit;

namespace Tests.Update
{
    /// <summary>
    /// The /UU operation of update.exe and its library updategui over a program folder and an
    /// unpacked package made in a temporary folder.
    /// </summary>
    public class UpdateLauncherTests : IDisposable
    {
        /// <summary>
        /// A unique root for each test instance holds both the program and package folders.
        /// </summary>
        readonly string _root = Path.Combine(Path.GetTempPath(), "upd" + Guid.NewGuid().ToString("N"));
        readonly string _prog, _pkg;

        public UpdateLauncherTests()
        {
            _prog = Path.Combine(_root, "prog");
            _pkg = Path.Combine(_root, "pkg");
            Directory.CreateDirectory(Path.Combine(_prog, "config"));
            File.WriteAllText(Path.Combine(_prog, "config", "global.xml"),
                "<items><VERSION value=\"05.02.017\">05.02.017</VERSION></items>");
            File.WriteAllText(Path.Combine(_prog, "a.txt"), "old");
        }

        public void Dispose()
        {
            // Failures are swallowed so that a file that cannot be deleted does not fail the test.
            try { Directory.Delete(_root, true); } catch { }
        }

        static void MakePackage(string dir, string src, string dst)
        {
            Directory.CreateDirectory(dir);
            // SRCVERSION is the version the folder must have for the package to apply, and
            // DSTVERSION is the version it has afterwards.
            File.WriteAllText(Path.Combine(dir, "UPDATE.CONFIG.XML"),
                "<config><PATCHHEAD><SRCVERSION>" + src + "</SRCVERSION><DSTVERSION>" + dst + "</DSTVERSION></PATCHHEAD></config>");
            // The content names the end version, so a test can tell which package was applied
            // last.
            File.WriteAllText(Path.Combine(dir, "a.txt"), "new " + dst);
        }

        static string ProgramVersion(string prog)
        {
            int ver, rel, bld;
            // A false result, meaning the version could not be read, fails the test here.
            Assert.True(update.Utils.GetDirVersion(prog, out ver, out rel, out bld));
            return update.Utils.VersionToString(ver, rel, bld);
        }

        [Fact]
        public void FittingPackageIsAppliedAndTheFolderTakesItsEndVersion()
        {
            // Package 1 fits 05.02.017 and leads to 05.02.018, which package 2 fits; the folder
            // reaches 05.03.000 only if both are applied in order.
            MakePackage(Path.Combine(_pkg, "1"), "05.02.017", "05.02.018");
            MakePackage(Path.Combine(_pkg, "2"), "05.02.018", "05.03.000");

            UpdateLauncher.MainProc(new[] { "/UU", _pkg, _prog });

            Assert.Equal("new 05.03.000", File.ReadAllText(Path.Combine(_prog, "a.txt")));
            Assert.Equal("05.03.000", ProgramVersion(_prog));
            // The package's own config file must not be left in the program folder.
            Assert.False(File.Exists(Path.Combine(_prog, "UPDATE.CONFIG.XML")));
        }

        [Fact]
        public void PackageForAnotherVersionIsRefusedWithItsMessage()
        {
            // The source 05.03.000 does not match the folder's 05.02.017, so the error names both
            // versions and the folder stays as it was.
            MakePackage(_pkg, "05.03.000", "05.04.000");

            string error;
            Assert.False(UpdateLauncher.UpgradeUpdate(_prog, _pkg, out error));

            Assert.Contains("05.03.000", error);
            Assert.Contains("05.02.017", error);
            Assert.Equal("old", File.ReadAllText(Path.Combine(_prog, "a.txt")));
            Assert.Equal("05.02.017", ProgramVersion(_prog));
        }

        [Fact]
        public void UpdateExeFindsTheLibraryInANumberedSubfolderOfThePackage()
        {
            string exeDir = Path.Combine(_root, "exe");
            Directory.CreateDirectory(exeDir);
            // update.exe and these assemblies are copied to a folder without updategui.dll, so the
            // only copy is the one in package subfolder 7.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "update.exe", "MELVILIA.Config.dll", "MELVILIA.dll", "ICSharpCode.SharpZipLib.dll" })
                File.Copy(Path.Combine(bin, file), Path.Combine(exeDir, file));
            MakePackage(Path.Combine(_pkg, "7"), "05.02.017", "05.02.020");
            File.Copy(Path.Combine(bin, "updategui.dll"), Path.Combine(_pkg, "7", "updategui.dll"));

            // Runs under mono as a separate process and waits up to 60 seconds for it to exit.
            using (Process proc = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(exeDir, "update.exe") + "\" /UU \"" + _pkg + "\" \"" + _prog + "\"") { UseShellExecute = false }))
                Assert.True(proc.WaitForExit(60000));

            // The run leaves the library copied next to update.exe.
            Assert.True(File.Exists(Path.Combine(exeDir, "updategui.dll")));
            Assert.Equal("05.02.020", ProgramVersion(_prog));
        }
    }
}
