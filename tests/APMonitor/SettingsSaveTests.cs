using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using ZvitClientInterface.Client;

namespace Tests.APMonitor
{
    /// <summary>
    /// The user edits the processing's settings in the journal's common settings page; closing the main window keeps
    /// them (the journal's and the jobs' settings in the user's folders) and the next start takes them up.
    /// </summary>
    [Collection("CurrentConfig")]
    public class SettingsSaveTests
    {
        [Fact]
        public void TheEditedIntervalIsKeptOnExitAndTakenUpAtTheNextStart()
        {
            // the files the settings are kept in: the jobs' in the program's folder, the journal's in the user's config
            string jobs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MELVILIA");
            string userConfig = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", "9");
            Dictionary<string, byte[]> Files() => new[] { jobs, userConfig }.Where(Directory.Exists)
                .SelectMany(dir => Directory.GetFiles(dir, dir == jobs ? "autoproc.*.xml" : "*")).ToDictionary(f => f, File.ReadAllBytes);
            Dictionary<string, byte[]> kept = Files();
            try
            {
                using (StartStopTests.Serve(new global::ZvitShared.Mechanics.APServiceControl()))
                {
                    using (var monitor = new Monitor())
                    {
                        Assert.NotEqual(120 * 60000, monitor.Journal.Interval);
                        // the interval chosen in the common settings' page, then the window closed
                        ((Infragistics.Win.UltraWinEditors.UltraComboEditor)monitor.Journal.Controls.Find("uCEditorInterval", true)[0]).Value = 120;
                        Assert.Equal(120 * 60000, monitor.Journal.Interval);
                        monitor.Form.Close();
                    }
                    using (var monitor = new Monitor())
                    {
                        Assert.Equal(120 * 60000, monitor.Journal.Interval);
                        monitor.Form.Close();
                    }
                }
            }
            finally
            {
                foreach (string file in Files().Keys.Where(f => !kept.ContainsKey(f)))
                    File.Delete(file);
                foreach (KeyValuePair<string, byte[]> file in kept)
                    if (!File.Exists(file.Key) || !File.ReadAllBytes(file.Key).SequenceEqual(file.Value))
                        File.WriteAllBytes(file.Key, file.Value);
            }
        }
    }
}
