using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MELVILIA.Common;
using NorneVik;
using station;
using Xunit;

namespace Tests.Station
{
    /// <summary>
    /// The station keeps its folder in line with the server's list of files.
    /// </summary>
    public class StationHandlerTests : IDisposable
    {
        readonly string _Server = Path.Combine(Path.GetTempPath(), "is14_server_" + Guid.NewGuid().ToString("N"));
        readonly string _Station = Path.Combine(Path.GetTempPath(), "is14_station_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The application server's side, over a folder: lists its files with their CRC-32 and hands them out.
        /// </summary>
        class FolderSetup : IStationSetup
        {
            readonly string _Dir;
            public readonly List<string> Fetched = new List<string>();

            public FolderSetup(string dir) { _Dir = dir; }

            public SetupFileList GetStationFilesNew()
            {
                var list = new SetupFileList();
                foreach (string file in Directory.GetFiles(_Dir, "*", SearchOption.AllDirectories))
                {
                    string path = Path.GetDirectoryName(file).Substring(_Dir.Length).TrimStart(Path.DirectorySeparatorChar);
                    list.Add(new SetupFileInfo { Name = Path.GetFileName(file), Path = path, crc32 = new Crc32().ComputeChecksum(File.ReadAllBytes(file)) });
                }
                return list;
            }

            public byte[] GetFile(string name, string path)
            {
                Fetched.Add(name);
                return File.ReadAllBytes(Path.Combine(_Dir, path, name));
            }

            public SetupFileList GetSetupFiles() { throw new NotSupportedException(); }
            public SetupFileList GetSetupFilesNew() { throw new NotSupportedException(); }
            public SetupFileList GetStationFiles() { throw new NotSupportedException(); }
            public List<APMonitorFile> GetAPMonitorFiles(List<string> fileNames) { throw new NotSupportedException(); }
            public bool Is1C { get { return false; } }
            public bool InCalvora { get { return false; } }
            public byte[] TryGetFile(string name, string path) { throw new NotSupportedException(); }
        }

        public StationHandlerTests()
        {
            Directory.CreateDirectory(Path.Combine(_Server, "config"));
            Directory.CreateDirectory(_Station);
        }

        public void Dispose()
        {
            Directory.Delete(_Server, true);
            Directory.Delete(_Station, true);
        }

        [Fact]
        public void OnlyMissingAndChangedFilesAreFetched()
        {
            File.WriteAllText(Path.Combine(_Server, "same.dll"), "same");
            File.WriteAllText(Path.Combine(_Server, "changed.dll"), "new");
            File.WriteAllText(Path.Combine(_Server, "config", "missing.xml"), "<x/>");
            File.WriteAllText(Path.Combine(_Station, "same.dll"), "same");
            File.WriteAllText(Path.Combine(_Station, "changed.dll"), "old");

            var setup = new FolderSetup(_Server);
            var handler = new StationHandler(StationHandler.SetupType.Station, _Station, "", false, false);

            Assert.Equal(2, handler.UpdateFiles(setup, setup.GetStationFilesNew()));
            Assert.Equal(new[] { "changed.dll", "missing.xml" }, setup.Fetched.OrderBy(name => name).ToArray());
            Assert.Equal("new", File.ReadAllText(Path.Combine(_Station, "changed.dll")));
            Assert.Equal("<x/>", File.ReadAllText(Path.Combine(_Station, "config", "missing.xml")));
            Assert.Equal(0, handler.UpdateFiles(setup, setup.GetStationFilesNew()));
        }
    }
}
