using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using ZvitInterface;

namespace Tests.APMonitor
{
    /// <summary>
    /// When another user has started the service with other settings, the monitor asks (FormUpdateConfig) whether to
    /// keep its own: kept, they are saved to the .acf file picked (zipped XML: each organisation by EDRPOU with its
    /// settings) before the service's settings are taken up; the journal reads the file back.
    /// </summary>
    [Collection("CurrentConfig")]
    public class UpdateConfigTests
    {
        /// <summary>Answers the next modal dialog: a file dialog gets the file name and its Save/Open button.</summary>
        private static Timer Answer(Action<Form> answer)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }

        private static void PickFile(Form dialog, string fileName)
        {
            object fileDialog = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fileDialog)).Text = fileName;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fileDialog, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void KeptSettingsAreSavedToTheFileBeforeTheServicesAreTakenUp()
        {
            string file = Path.Combine(Path.GetTempPath(), "apmonitor-test.acf");
            File.Delete(file);
            var other = new OperationInitiator { State = AutoProcState.Started, UserId = 8, UserName = "other", MachineName = "pc2", OperTime = DateTime.Now };
            var running = new AutoProcStartParamsList { new AutoProcStartParams { IdOrg = 11, IdUser = 8,
                CommonParams = new AutoProcCommonParams { Interval = 60 * 60000 }, ItemParams = new Dictionary<LogEnum, Dictionary<string, object>>() } };
            using (StartStopTests.Serve(new global::ZvitShared.Mechanics.APServiceControl())
                .Serve<IAPServiceControl>("GetOperationInitiator", args => other)
                .Serve<IAPServiceControl>("GetActiveUsersCount", args => 2)
                .Serve<IAPServiceControl>("GetAllRunnedTasksConfiguration", args => running)
                .Serve<IAPServiceControl>("get_State", args => AutoProcState.Started))
            using (var monitor = new Monitor())
            {
                int own = monitor.Journal.Interval;
                Assert.NotEqual(60 * 60000, own);
                // the dialog's second option keeps the monitor's own settings; then the file is picked
                Answer(dialog =>
                {
                    ((Infragistics.Win.UltraWinEditors.UltraOptionSet)dialog.Controls.Find("uosSaveOptions", true)[0]).CheckedIndex = 1;
                    Answer(fileDialog => PickFile(fileDialog, file));
                    dialog.DialogResult = DialogResult.OK;
                });
                // the monitor's refresh finds the other user's start and leaves the question to the window's thread
                monitor.Run(monitor.Action("Update"));
                for (DateTime deadline = DateTime.Now.AddSeconds(20); !File.Exists(file) || monitor.Journal.Interval != 60 * 60000; Application.DoEvents())
                    Assert.True(DateTime.Now < deadline, "the settings were not saved and taken up");

                var xml = new XmlDocument();
                using (var zipped = new MemoryStream(File.ReadAllBytes(file)))
                using (var plain = new MemoryStream())
                {
                    Assert.True(global::ZvitInterface.UniCrypt.ZipPacker.UnpackXMLStream(zipped, plain));
                    xml.LoadXml(System.Text.Encoding.UTF8.GetString(plain.ToArray()).TrimStart('\uFEFF'));
                }
                Assert.Equal(own.ToString(), xml.SelectSingleNode("/configuration/org[@EDRPOU='12345678']/settings/CommonInner/settings-item[@name='AutoProcInterval']/@value").Value);
                // the service's settings are taken up, the organisation shown as started
                Assert.Equal(60 * 60000, monitor.Journal.Interval);
                Assert.Equal(AutoProcState.Started, monitor.ItemState);

                // the journal reads the file back
                Answer(fileDialog => PickFile(fileDialog, file));
                typeof(global::EvreTix.CorrespondenceJournal.UCGlobalAutoProcJournal).GetMethod("LoadAllSettings", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(monitor.Journal, null);
                Assert.Equal(own, monitor.Journal.Interval);
                File.Delete(file);
            }
        }
    }
}
