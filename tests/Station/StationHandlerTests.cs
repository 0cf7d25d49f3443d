/*
 * Checks that StationHandler brings a station folder in line with the file list a StationSetup
 * reads from a server folder, and that its timer step drives the splash until it closes. The
 * constructor makes fresh server and station folders, and Dispose deletes them. The first test
 * writes the list by hand and compares what UpdateFiles fetches. The second test serves an empty
 * IStationSetup answer and calls OnTimer repeatedly until the close callback fires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MELVILIA.Config;
using NorneVik;
using station;
using ZvitPublishedObjects.Server;
using Xunit;

namespace Tests.Station
{
    /// <summary>
    /// The station keeps its folder in line with the server's list of files, behind the splash.
    /// </summary>
    public class StationHandlerTests : IDisposable
    {
        /// <summary>
        /// The Guid suffix keeps the folders apart; xUnit builds a new instance for each test, so
        /// every test gets its own pair.
        /// </summary>
        readonly string _Server = Path.Combine(Path.GetTempPath(), "is14_server_" + Guid.NewGuid().ToString("N"));
        readonly string _Station = Path.Combine(Path.GetTempPath(), "is14_station_" + Guid.NewGuid().ToString("N"));

        public StationHandlerTests()
        {
            // The file list is written into this config subfolder below.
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
            // same.dll matches on both sides, changed.dll differs, and missing.xml exists only on
            // the server, so two of the three listed files need fetching.
            File.WriteAllText(Path.Combine(_Server, "same.dll"), "same");
            File.WriteAllText(Path.Combine(_Server, "changed.dll"), "new");
            File.WriteAllText(Path.Combine(_Server, "config", "missing.xml"), "<x/>");
            File.WriteAllText(Path.Combine(_Station, "same.dll"), "same");
            File.WriteAllText(Path.Combine(_Station, "changed.dll"), "old");

            // PATH gives each file's subfolder below the root, with an empty value meaning the
            // root itself; missing.xml must arrive in the station's config folder.
            File.WriteAllText(Path.Combine(_Server, "config", StationSetup.StationFilesXml),
                "<STATIONFILES><STATION><FILE NAME='same.dll' PATH=''/><FILE NAME='changed.dll' PATH=''/>"
                + "<FILE NAME='missing.xml' PATH='config'/></STATION><SETUP/></STATIONFILES>");

            var setup = new StationSetup(_Server);
            var handler = new StationHandler(StationHandler.SetupType.Station, _Station, "", false, false);

            // UpdateFiles returns how many files it fetched: 2 here, for changed.dll and
            // missing.xml.
            Assert.Equal(2, handler.UpdateFiles(setup, setup.GetStationFilesNew()));
            Assert.Equal("new", File.ReadAllText(Path.Combine(_Station, "changed.dll")));
            Assert.Equal("<x/>", File.ReadAllText(Path.Combine(_Station, "config", "missing.xml")));
            // After the first pass both folders match, so a second pass over the same list fetches
            // nothing.
            Assert.Equal(0, handler.UpdateFiles(setup, setup.GetStationFilesNew()));
        }

        [Fact]
        public void TheSplashShowsTheProgressAndClosesForTheClient()
        {
            // The flag is restored in finally so a value left by this run does not reach later
            // tests.
            bool wasClient = MELVILIAEnvironment.IsClient;
            try
            {
                using (var services = new FakeServices())
                {
                    // Every IStationSetup call is answered with an empty list, so the handler has
                    // nothing to fetch.
                    services.Add<IStationSetup>((method, args) => new SetupFileList());
                    var handler = new StationHandler(StationHandler.SetupType.Station, _Station, "", false, false);
                    var shown = new List<string>();
                    bool closed = false;

                    // Up to 500 ticks about 10 ms apart, roughly five seconds, stopping as soon as
                    // the close callback runs.
                    for (int i = 0; i < 500 && !closed; i++)
                    {
                        // The second argument is the close callback and the third receives each
                        // splash text with its error flag.
                        handler.OnTimer(new System.Windows.Forms.Timer(), delegate { closed = true; }, (text, isError) => shown.Add(text));
                        Thread.Sleep(10);
                    }

                    Assert.True(closed);
                    Assert.True(handler.CanClose);
                    Assert.Equal("Запуск клієнта...", shown.Last());
                    Assert.True(StationHandler.ClientReady);
                }
            }
            finally
            {
                MELVILIAEnvironment.IsClient = wasClient;
            }
        }
    }
}
