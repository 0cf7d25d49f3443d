/*
 * Checks that the backups tab, run as the mnuBackup handler runs it, lists a backup the server has
 * just written into the configured folder. Each test gets its own temporary folder, created in the
 * constructor and deleted in Dispose, where BackupConfig is also reset to an empty dictionary. The
 * test makes a full backup, points BackupConfig's dir at the folder, swaps in a proxy main window,
 * runs the tab and reads its private list of copies by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Config;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Backup;
using Backup = ZvitClientInterface.Backup.Backup;

namespace Tests.EvreTix
{
    /// <summary>
    /// The backups' tab (Backup.UCBackup), as the main window's item mnuBackup runs it (no licence named): a backup the server made (IBackup, as ClientBackupTests makes one) into the user's backup folder is
    /// listed with its program's name.
    /// </summary>
    public class BackupTabTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives each test instance a folder of its own.
        /// </summary>
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "backup_tab_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Registers the startup connection and the server's Backup and Org types once, before the
        /// first test of the class.
        /// </summary>
        static BackupTabTests()
        {
            var provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IBackup), "ZvitPublishedObjects.Server.Backup, ZvitPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
        }

        public BackupTabTests()
        {
            // With no ambient transaction, the backup's database work is not enlisted in one left
            // on this thread.
            System.Transactions.Transaction.Current = null;
            Directory.CreateDirectory(_Dir);
        }

        public void Dispose()
        {
            UserConfig.SaveConfig("BackupConfig", new Dictionary<string, string>());
            Directory.Delete(_Dir, true);
        }

        [Fact]
        public void TheServersBackupInTheFolderIsListed()
        {
            var firms = new BakFirms { FullBackup = true };
            Backup.CheckLoadFirms(firms);
            string file = Path.Combine(_Dir, "base.ZBF");
            // file is passed by ref, so the list item's key is compared with the path
            // CreateInThread leaves in it, which need not be the name asked for.
            Assert.True(new Backup().CreateInThread(firms, ref file, true, false));
            // The tab is expected to scan the folder stored under dir in BackupConfig.
            UserConfig.SaveConfig("BackupConfig", new Dictionary<string, string> { { "dir", _Dir } });

            var window = new ReportEditorOpenTests.MainWindow();
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            try
            {
                // What mnuBackup's handler runs.
                global::EvreTix.Backup.UCBackup.Run(Globals.MainWindow);
                var view = Assert.IsType<global::EvreTix.Backup.UCBackup>(window.Tabs.Single());
                var select = (global::EvreTix.Org.Wizard.UCWOBackRestSelect)typeof(global::EvreTix.Backup.UCBackup)
                    .GetField("ucwoBackRestSelect1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                var list = (UltraListView)typeof(global::EvreTix.Org.Wizard.UCWOBackRestSelect)
                    .GetField("lwCopies", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(select);
                // Single fails the test unless the folder holds exactly one listed copy.
                UltraListViewItem item = Assert.Single(list.Items.Cast<UltraListViewItem>());
                Assert.Equal(file, item.Key);
                Assert.Equal(PrgResource.PrgName, item.SubItems[0].Value);
                // The selector's scan timer is turned off before the view is disposed.
                select.EnableScanTimer = false;
                view.Dispose();
            }
            finally
            {
                // Only the main window is swapped here; BackupConfig and the folder are cleaned up
                // in Dispose.
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
