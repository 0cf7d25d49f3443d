using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Nakl;
using Infragistics.Win.UltraWinEditors;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace Tests.EvreTix
{
    /// <summary>
    /// The excise register's export dialog (FormExportERAN) opens with the user's last choices: which fields go out,
    /// the names they are written under, and the folder; each field keeps its register name for the export.
    /// </summary>
    public class NaklExportERANTests : IDisposable
    {
        private readonly long _SavedUserId = Globals.UserID;

        public NaklExportERANTests()
        {
            // A user of its own, so that the test's settings stay apart from any real ones.
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF;
        }

        public void Dispose()
        {
            string dir = Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Globals.UserID = _SavedUserId;
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void TheDialogOpensWithTheFieldsNamesAndFolderLastChosen()
        {
            string folder = Path.GetTempPath();
            UserConfig.SaveConfig("FormExportERAN", new Dictionary<string, string>
            {
                { "1@c", "False" }, { "1@e", "DOC_KIND" }, { "path", folder }
            });

            using (var form = new FormExportERAN(default(global::ZvitInterface.RstCommon.GalsaRixTypes)))
            {
                Assert.False(Field<UltraCheckEditor>(form, "c1").Checked);
                Assert.True(Field<UltraCheckEditor>(form, "c2").Checked);
                UltraTextEditor docType = Field<UltraTextEditor>(form, "e1");
                Assert.Equal("DOC_KIND", docType.Text);
                Assert.Equal("DOCTYPE", docType.Tag);
                Assert.Equal(folder, Field<UltraTextEditor>(form, "uteSavePath").Text);
            }
        }

        /// <summary>
        /// OK with the folder and fields chosen and no documents to export: the export runs off the dialog's thread, and
        /// its message (nothing to export) is shown on the dialog's own thread, over the dialog.
        /// </summary>
        [Fact]
        public void TheExportsMessageIsShownOnTheDialogsThread()
        {
            UserConfig.SaveConfig("FormExportERAN", new Dictionary<string, string> { { "path", Path.GetTempPath() } });
            var prev = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = new ReportEditorOpenTests.Defaults(typeof(global::ZvitInterface.INakl));
            var boxes = new List<bool>();
            bool pressed = false;
            try
            {
                using (var form = new FormExportERAN(default(global::ZvitInterface.RstCommon.GalsaRixTypes)))
                using (var timer = new Timer { Interval = 300 })
                {
                    timer.Tick += delegate
                    {
                        if (form.Visible && !pressed)
                        {
                            pressed = true; // OK pressed, its close run after this tick
                            form.BeginInvoke(new MethodInvoker(() => form.DialogResult = DialogResult.OK));
                        }
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            boxes.Add(box.InvokeRequired);
                            if (box.InvokeRequired)
                                box.BeginInvoke(new MethodInvoker(box.Close));
                            else
                                box.Close();
                        }
                    };
                    timer.Start();
                    form.ShowDialog();
                    timer.Stop();
                }
            }
            finally
            {
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider = prev;
            }
            Assert.Equal(new[] { false }, boxes);
        }
    }
}
