/*
 * Shows the server archive folder used for backups and lets it be changed, but only on the server.
 * The constructor hides the host panel when BackupManager.exe.config is missing from the app data
 * folder. Otherwise it shows the stored archive path or a placeholder. The editor button opens a
 * folder dialog and saves the choice as the BackupPath config parameter through the planner
 * service.
 */
using System;
using System.IO;
using System.ComponentModel;
using ZvitInterface;
using MELVILIA.Config;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;



namespace EvreTix.Planner
{
    public partial class UC_CommBackup : UserControl
    {
        /// <summary>
        /// pn is the host panel whose visibility this control decides; the early return leaves the
        /// editor text empty.
        /// </summary>
        public UC_CommBackup(Panel pn)
        {
            InitializeComponent();

            string configFilePath = Path.Combine(DataFolders.AppData, "BackupManager.exe.config");
            if (!File.Exists(configFilePath))
            {
                pn.Visible = false;
                return;
            }

            string path = UCPlanner.GetArchivePath();

            // With no stored archive path, the editor shows a fixed relative placeholder and stays
            // enabled so a folder can be chosen.
            if (String.IsNullOrEmpty(path))
            {
                uteDir.Text = "../BACKUP";
                uteDir.Enabled = true;
                pn.Visible = true;
            }
                
            else
            {
                uteDir.Text = path;
                uteDir.Enabled = true;
                pn.Visible = true;
            }
        }

        private void ultraTextEditor1_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            var zbi = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.planner.IPlanner)) as ZvitInterface.planner.IPlanner;

            // Changing the folder is allowed only when the app server executable sits in the base
            // directory and the client is not a station; otherwise a warning is shown.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MELVILIA.AppServer.exe")) && !Globals.IsStation)
            {
                string path = UCPlanner.GetArchivePath();
                
                if (String.IsNullOrEmpty(path))
                {
                    // With no stored path, the dialog starts at ZVIT_ARC under the base directory,
                    // which is created first if it doesn't exist.
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"ZVIT_ARC");
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }


                FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
                folderBrowserDialog1.Description = "Виберіть папку для резервної копії";
                folderBrowserDialog1.SelectedPath = path;
                // Cancelling leaves both the saved parameter and the displayed text unchanged.
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    zbi.SaveConfigParam("BackupPath", folderBrowserDialog1.SelectedPath);
                    uteDir.Text = folderBrowserDialog1.SelectedPath;
                }
                folderBrowserDialog1.Dispose();
            }
            else
            {
                MsgBox.Show("Змінити директорію можливо лише на сервері.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
