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
        /// <summary>
        /// The files the settings are kept in (the jobs' in the program's folder, the journal's in the user's config) as
        /// they are now; the action returned puts them back.
        /// </summary>
        internal static Action KeepSettingsFiles()
        {
            string jobs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MELVILIA");
            string userConfig = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", "9");
            Dictionary<string, byte[]> Files() => new[] { jobs, userConfig }.Where(Directory.Exists)
                .SelectMany(dir => Directory.GetFiles(dir, dir == jobs ? "autoproc.*.xml" : "*")).ToDictionary(f => f, File.ReadAllBytes);
            Dictionary<string, byte[]> kept = Files();
            return () =>
            {
                foreach (string file in Files().Keys.Where(f => !kept.ContainsKey(f)))
                    File.Delete(file);
                foreach (KeyValuePair<string, byte[]> file in kept)
                    if (!File.Exists(file.Key) || !File.ReadAllBytes(file.Key).SequenceEqual(file.Value))
                        File.WriteAllBytes(file.Key, file.Value);
            };
        }

        [Fact]
        public void TheEditedIntervalIsKeptOnExitAndTakenUpAtTheNextStart()
        {
            Action restore = KeepSettingsFiles();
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
                restore();
            }
        }

        /// <summary>
        /// The common settings page's export writes the settings to a .acf file (the save dialog, answered while it is
        /// open) and its import reads them back (the open dialog): the interval edited after the export is the exported
        /// one again, and the page names the file the settings came from.
        /// </summary>
        [Fact]
        public void TheSettingsAreExportedToAnAcfFileAndReadBack()
        {
            Action restore = KeepSettingsFiles();
            string file = Path.Combine(Path.GetTempPath(), "apmonitor-" + Guid.NewGuid().ToString("N") + ".acf");
            try
            {
                using (StartStopTests.Serve(new global::ZvitShared.Mechanics.APServiceControl()))
                using (var monitor = new Monitor())
                {
                    var interval = (Infragistics.Win.UltraWinEditors.UltraComboEditor)monitor.Journal.Controls.Find("uCEditorInterval", true)[0];
                    interval.Value = 120;
                    Press(monitor, "ubSettExport", "Save", file);
                    Assert.True(File.Exists(file));
                    interval.Value = 60;
                    Assert.Equal(60 * 60000, monitor.Journal.Interval);
                    Press(monitor, "ubSettImport", "Open", file);
                    Assert.Equal(120 * 60000, monitor.Journal.Interval);
                    Assert.Equal(120, interval.Value);
                    Assert.Equal(Path.GetFileName(file), monitor.Journal.Controls.Find("cfgPath", true)[0].Text);
                    monitor.Form.Close();
                }
            }
            finally
            {
                File.Delete(file);
                restore();
            }
        }

        /// <summary>The page's button pressed (once the window's late answers are taken), its file dialog answered with the file.</summary>
        private static void Press(Monitor monitor, string button, string dialogButton, string file)
        {
            using (System.Windows.Forms.Timer answer = EvreTix.MailBoxTests.FileDialogAnswer(dialogButton, name => file))
            {
                Monitor.TakeLateAnswers();
                answer.Start();
                ((DevExpress.XtraEditors.SimpleButton)monitor.Journal.Controls.Find(button, true)[0]).PerformClick();
            }
        }
    }
}
