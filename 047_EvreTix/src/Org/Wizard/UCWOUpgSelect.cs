/*
 * A wizard page that finds earlier installations through the registry, or takes a folder typed by
 * the user, and passes the chosen data path to UCWOUpgProcess. CreateSheetSink records the
 * previous sheet. Activate rescans the registry, fills the list and takes the previous page's
 * place on the parent form. Selection and edit events call EnableOp to switch the Next operation
 * on or off. NextSheet validates the choice, asks for confirmation, and activates the process
 * sheet. EnableOp needs _ParentForm, which only Activate assigns, so Activate must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Common;
using Microsoft.Win32;

using MELVILIA.Config;

namespace EvreTix.Org.Wizard
{
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
    public partial class UCWOUpgSelect : UserControl, ISheetSinkProvider, ISheetSink
    {
        /// <summary>
        /// Sheet to return to in PreviousSheet, set by CreateSheetSink.
        /// </summary>
        private ISheetSink _PrevSheet;
        /// <summary>
        /// Installations found by SearchZvitDirs. The list is never cleared, so entries build up
        /// across Activate calls; repeats with the same Dir and Version are skipped.
        /// </summary>
        List<ZvitDir> _ZvitDirs;
        FormSheetMain _ParentForm;
        /// <summary>
        /// Selects the registry hive, database file name, minimum-version rule and caption used
        /// throughout.
        /// </summary>
        private bool _IsCorp;

        public bool GetIsCorp()
        {
            return this._IsCorp;
        }

        public UCWOUpgSelect(bool isCorp)
        {
            this._IsCorp = isCorp;

            this._PrevSheet = null;
            this._ZvitDirs = new List<ZvitDir>();
            this._ParentForm = null;

            this.InitializeComponent();
            // сформировать текст и контекстную справку
            this.hpUpg.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.chm";
            // Help topics are resolved by id, with keyword 66 for this page, from help\Help1.chm
            // next to the executable.
            this.hpUpg.SetHelpNavigator(this, HelpNavigator.TopicId);
            this.hpUpg.SetHelpKeyword(this, "66");

            if (this._IsCorp)
            {
                ultraLabel1.Text = "Перехід з програми Бест-Звіт Корпорація";
            }
        }

		/// <summary>
		/// Only stores prev_sheet and returns this same control as the sink.
		/// </summary>
		public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
		{
            this._PrevSheet = prev_sheet;
            return this;
		}

		public void NextSheet()
		{
            // The version check applies only to a list choice; a manually typed folder skips it.
            if (!this.cbManualSel.Checked)
            {
                // The active item carries its entry from _ZvitDirs.
                ZvitDir zd = (ZvitDir)this.lwZvits.ActiveItem.Tag;

                // "8.79.000" parses to 8.79.0, which is below 8.80.0, so a non-corporate upgrade
                // stops here. An unparsable version gives null and passes.
                Version zdVer = ParceVersion(zd.Version);

                if (zdVer != null && !this._IsCorp && zdVer < new Version(8, 80, 0))
                {
                    MsgBox.Show(string.Format(Properties.Resources.UpgrateBestZvitPlusMess, "8.80.000"), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

            }

            // If any organizations already exist, the user must confirm; any answer but Yes keeps
            // the wizard on this page.
            IOrg svOrg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;

            if (svOrg != null
                && svOrg.GetOrgListForLogin().OrgShortList.Rows.Count > 0)
            {
                if (MsgBox.Show(this._IsCorp ? WORes.UpdateRestQryFromCorp : WORes.UpdateRestQryFromPlus,
                              Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                              != DialogResult.Yes)
                {
                    return;
                }
            }

            string PrgDir;

            if (this.cbManualSel.Checked)
            {
                PrgDir = this.edPrgDir.Text;
            }
            else
            {
                PrgDir = ((ZvitDir)this.lwZvits.ActiveItem.Tag).Dir;
            }


            UpgMode mode = UpgMode.ZvitData;

            // In corporate mode the path becomes a database file: zvit.fdb if present, otherwise
            // zvit.gdb whether or not it exists. The other mode passes the folder itself with
            // ZvitData.
            if (this._IsCorp)
            {
                if (File.Exists(Path.Combine(PrgDir, "db\\zvit.fdb")))
                {
                    PrgDir = Path.Combine(PrgDir, "db\\zvit.fdb");
                }
                else
                {
                    PrgDir = Path.Combine(PrgDir, "db\\zvit.gdb");
                }

                mode = UpgMode.OldCorp;
            }

            UCWOUpgProcess upgp = new UCWOUpgProcess(PrgDir, mode);
            // The new sheet gets this page as its previous sheet, so going back returns here.
            upgp.CreateSheetSink(null, this).Activate(this.Parent as FormSheetMain);
        }

        /// <summary>
        /// Requires exactly three dot-separated parts: "8.80.000" becomes 8.80.0, "8.80" or an
        /// empty string gives null. A non-numeric part makes Convert.ToInt32 throw.
        /// </summary>
        private Version ParceVersion(string verStr)
        {

            Version ver = null;
            string[] version = verStr.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);

            if (version.Length == 3)
                ver = new Version(Convert.ToInt32(version[0]), Convert.ToInt32(version[1]), Convert.ToInt32(version[2]));

            return ver;
        }

		public void PreviousSheet()
		{
			if(this._PrevSheet!=null){
				this._PrevSheet.Activate(this.Parent as FormSheetMain);
			};
		}

		ISheetSink ISheetSinkProvider.PreviousSheet
		{
			get{
				return this._PrevSheet;
			}
		}

		public void Activate(FormSheetMain parent_form)
		{
			// The registry is searched again on every activation.
			this.SearchZvitDirs();

			this.lwZvits.Items.Clear();

			foreach(ZvitDir zd in this._ZvitDirs){

                // Corporate mode hides versions whose first character is below 7. For example,
                // "6.5.1" is skipped, and so is a non-digit, which GetNumericValue reports as -1.
                // An empty version is kept.
                if (this._IsCorp && zd.Version.Length > 0 && Char.GetNumericValue(zd.Version[0]) < 7)
                {
                    continue; // в корпорации не может быть моложе 7ой версии
                }

				UltraListViewItem item = new UltraListViewItem(String.Format("БЕСТ-ЗВІТ {0} - {1}", zd.Version, zd.Dir), null);
				item.Tag = zd;
				this.lwZvits.Items.Add(item);
			};

			// удалим из формы лист предыдущей формы, если есть
			foreach(Control con in parent_form.Controls){
				// Removes the first sheet control that is not an UltraPanel, which is the page
				// being replaced. Only one control is removed before the loop ends.
				if(!(con is UltraPanel) && (con is ISheetSink)){
					parent_form.Controls.Remove(con);
					break;
				}
			}
			this._ParentForm = parent_form;
			this.Parent      = parent_form;
			this.Dock        = DockStyle.Fill;
			this.BringToFront();
			this.Show();
			
			// Next starts disabled. When the list has entries, the first one becomes active and
			// selected by default.
			this._ParentForm.SetEnableOperation(false,true);
			if(this.lwZvits.Items.Count>0){
				this.lwZvits.Items[0].Activate();
				this.lwZvits.SelectedItems.Add(this.lwZvits.Items[0]);
			};
		}

        /// <summary>
        /// Ищем все БЗ в реестре
        /// </summary>
        private void SearchZvitDirs()
		{
            RegistryKey zvitData;

            // Corporate installations are read from the current-user hive, the others from the
            // local-machine hive.
            zvitData = this._IsCorp ? Registry.CurrentUser : Registry.LocalMachine;

            zvitData = zvitData.OpenSubKey("SOFTWARE\\RenroDor\\ZForeverNET", false);
            // Without the key nothing is added, and the list keeps whatever it held.
            if (null == zvitData) return;

            string[] srcKey = zvitData.GetSubKeyNames();

            foreach (string key in srcKey)
            {
                // A failure on one subkey is swallowed so that the remaining subkeys are still
                // scanned.
                try
                {
                    RegistryKey currKey = zvitData.OpenSubKey(key);
                    if (currKey == null) continue;

                    // A missing Path value gives an empty string, which fails Directory.Exists and
                    // is skipped.
                    string path = currKey.GetValue("Path", string.Empty) as string;
                    currKey.Close();

                    if (!Directory.Exists(path)) continue;

                    ZvitDir CurrPath = this.SearchZvitInDir(path);

                    if (CurrPath != null)
                    {
                        bool exist = false;

                        foreach (ZvitDir path_old in this._ZvitDirs)
                        {
                            // A folder already recorded with the same version is not added twice.
                            if (exist) break; /// если такая папка уже есть - не повторяем

                            if (path_old.Dir == CurrPath.Dir && path_old.Version == CurrPath.Version)
                            {
                                exist = true;
                            }

                        }

                        if (!exist) this._ZvitDirs.Add(CurrPath);

                    }
                }
                catch { }
            }
            zvitData.Close();
		}

        /// <summary>
        /// Ищем БЗ в указанной папке
        /// </summary>
		/// <param name="dir">папка, в которой происходит поиск</param>
		/// <returns>путь к папке и версия программы</returns>
		private ZvitDir SearchZvitInDir(string dir)
		{
            // A folder counts as an installation only if it holds the mode's database file:
            // zvit.gdb for corporate, zvit.fdb otherwise.
            string PrgDir = (_IsCorp)? Path.Combine(dir, "db\\zvit.gdb"): Path.Combine(dir, "db\\zvit.fdb");
			string PrgIni = Path.Combine(dir, "ZForever.ini");
            string PrgVer = String.Empty;
            if (!File.Exists(PrgDir))return null;
            if (File.Exists(PrgIni))
			{
				// Builds "Version.Major.Minor" from the VER section, reusing one 80-character
				// buffer. For example, 8, 80 and 000 give "8.80.000". Without the ini file the
				// version stays empty.
				StringBuilder  buf = new StringBuilder(80);
				WinApi.GetPrivateProfileString("VER","Version",String.Empty,buf,80,PrgIni);
				PrgVer +=buf.ToString();
				WinApi.GetPrivateProfileString("VER","Major",String.Empty,buf,80,PrgIni);
				PrgVer+=".";
				PrgVer+=buf.ToString();
				PrgVer+=".";
				WinApi.GetPrivateProfileString("VER","Minor",String.Empty,buf,80,PrgIni);
				PrgVer+=buf.ToString();
			};

			return new ZvitDir(dir, PrgVer);
            
        }

		private void cbManualSel_CheckedChanged(object sender, EventArgs e)
		{
			// Only one input is enabled at a time, and focus moves to it.
			if(this.cbManualSel.Checked){
				this.lwZvits.Enabled   = false;
				this.edPrgDir.Enabled  = true;
				this.edPrgDir.Select();
			}else{
				this.edPrgDir.Enabled  = false;
				this.lwZvits.Enabled   = true;
				this.lwZvits.Select();
			};
			EnableOp();
		}

		private void edPrgDir_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			// The folder dialog opens at the currently typed path.
			this.opfDlg.SelectedPath = this.edPrgDir.Text;
			if(this.opfDlg.ShowDialog()==DialogResult.OK){
				this.edPrgDir.Text = this.opfDlg.SelectedPath;
			};
		}

		private void edPrgDir_ValueChanged(object sender, EventArgs e)
		{
			EnableOp();
		}

		private void lwZvits_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
		{
			EnableOp();
		}

		private void EnableOp()
		{
			// Next is enabled when the typed folder contains the database file, or when a list
			// item is active.
			if((this.cbManualSel.Checked && SearchZvitInDir(this.edPrgDir.Text)!=null)
				||(!this.cbManualSel.Checked && this.lwZvits.ActiveItem!=null)){
				this._ParentForm.SetEnableOperation(true,true);
			}else{
				this._ParentForm.SetEnableOperation(false,true);
			};
		}

		/// <summary>
		/// Drops the references and disposes the control, so it cannot be activated again.
		/// </summary>
		public void ReleaseResource()
		{
			this._PrevSheet  = null;
			this._ParentForm = null;
			this._ZvitDirs   = null;
			base.Dispose();
		}


		/// <summary>
		/// One found installation: its folder and the version string built by SearchZvitInDir.
		/// </summary>
		private class ZvitDir
        {
			public string Dir;     // директория
			public string Version; // версия

			public ZvitDir(string dir, string ver)
			{
				this.Dir     = dir;
				this.Version = ver;
			}
        }
	}
}
