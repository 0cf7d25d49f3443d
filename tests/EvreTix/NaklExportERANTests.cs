using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
    }
}
