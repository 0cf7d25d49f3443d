/*
 * Lists the backup files found in a chosen folder as a wizard sheet, and routes the chosen file to
 * the next restore or upgrade sheet according to its backup type. ScanDir fills and prunes the
 * list view, keyed by full path. A ten-second timer re-runs it so files added or deleted on disk
 * show up without user action. Activate installs the control on the wizard form and NextSheet
 * reads CurrentFile to pick the following sheet. Column widths go to a local XML file named from a
 * CRC of the list control's name, and the keep-count setting goes into BackupConfig, both in
 * SaveView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Backup;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Backup;
using ZvitInterface.Utl;
using ZvitShared;

namespace EvreTix.Org.Wizard
{
	/// <summary>
	/// Acts both as the sheet factory (ISheetSinkProvider) and as the sheet itself, so
	/// CreateSheetSink only records context and returns this.
	/// </summary>
	[DesignTimeVisible(true)]
	public class UCWOBackRestSelect : System.Windows.Forms.UserControl, ISheetSinkProvider, ISheetSink
	{
		#region Designer

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor edDir;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinListView.UltraListView lwCopies;
		private FolderBrowserDialog folderBrowserDialog1;
		private UltraToolbarsManager ultraToolbarsManager;
		private UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _UCAsignCert_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Timer timerRefresh;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSaveOnly;
		private System.Windows.Forms.NumericUpDown uneCountStor;
		private Infragistics.Win.Misc.UltraLabel label4;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;

		#endregion Designer

		/// <summary>
		/// Maps the toolbar tool key to an image name for MenuUtils.ChangeImagesForToolBar.
		/// </summary>
		private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
		{
				{ "del_rec", "delete_item" },
		};



		#region Fields

		/// <summary>
		/// The sheet that PreviousSheet returns to; null means Back does nothing.
		/// </summary>
		private ISheetSink previousSheet;
		private ZvitClientInterface.Backup.BackupConfig _BakConfig;
		private FormSheetMain _ParentForm;
		private ManageOrgInstance _OrgInstance;
		/// <summary>
		/// Remembered across sheet changes so that Activate can reselect the same backup when the
		/// user comes back to this sheet.
		/// </summary>
		string currFile;

		/// <summary>
		/// Computed once in the constructor, after InitializeComponent has set lwCopies.Name, which
		/// the name is derived from.
		/// </summary>
		string _SettingFile;
		/// <summary>
		/// When false, the keep-count controls are hidden and SaveView leaves
		/// BackupConfig.CountStore untouched.
		/// </summary>
		bool _UseSaveOnly;

		/// <summary>
		/// Element and attribute names for the column-layout XML that SaveView writes and LoadView
		/// reads back.
		/// </summary>
		private const string GW_SETTINGS = "settings";
		private const string GW_COLUMNS = "columns";
		private const string GW_COLUMN = "column";
		private const string GW_KEY = "key";
		private const string GW_WIDTH = "width";
		private const string GW_MAINCOLUMN = "MainColumn";
		#endregion


		#region Properties

		public bool EnableScanTimer
		{
			get => timerRefresh.Enabled;
			set
			{
				if (value)
					timerRefresh.Start();
				else
					timerRefresh.Stop();
			}
		}

		#endregion Properties
		#region Methods

		/// <summary>
		/// Stores the org instance and previous sheet for later navigation; no UI work happens
		/// until Activate.
		/// </summary>
		public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
		{
			previousSheet = prev_sheet;
			_OrgInstance = org_instance;
			return this;
		}

		public void NextSheet()
		{
			// Polling stops first so a tick cannot rebuild the list while the next sheet is being
			// built from CurrentFile.
			timerRefresh.Stop();

			ISheetSink next_sheet = null;

			BackupFileType bakType;

			// An unrecognized file type throws here; the message is shown and the user stays on
			// this sheet.
			try
			{
				bakType = BakFileExt.GetTypeByFileName(CurrentFile);
			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.Message);
				return;
			}

			if (bakType == BackupFileType.NativeAppBackup)
			{
				next_sheet = new UCBackupProcess(CurrentFile, UCBackupProcess.Mode.Zvb, RestoreMode.DbOnly)
						.CreateSheetSink(_OrgInstance, this);
			}
			else if (bakType == BackupFileType.CorporateBackup || bakType == BackupFileType.CorporatePrimeBackup
					|| bakType == BackupFileType.CorporateZalsariaBackup)
			{
				// Declining only matters when organisations already exist: then the wizard ends on
				// the final sheet. With no organisations, or on Yes, the corporate backup goes to
				// the upgrade process.
				if (ZvitInterface.ObjHelper.GetOrg.GetOrgListForLogin().OrgShortList.Rows.Count > 0
					&& MsgBox.Show(WORes.UpdateRestQryFromCorp, ZvitClientInterface.Client.Globals.PrgName,
						 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					next_sheet = new UCWOFinal().CreateSheetSink(null, this);

					next_sheet.Activate(this.Parent as FormSheetMain);

					_ParentForm.OrgInstance.WizardFinished = true;

					return;
				}
				else
					next_sheet = new UCWOUpgProcess(CurrentFile, UpgMode.BackRest)
						.CreateSheetSink(_OrgInstance, this);
			}
			else if (bakType == BackupFileType.ZalsariaBackup || bakType == BackupFileType.PrimeBackup)
			{
				// Kept in currFile so a later Activate reselects this file.
				currFile = CurrentFile;

				BakFirms bfrm;

				ZvitClientInterface.Backup.Backup.GetBakInfo(currFile, out _, out bfrm);

				// Example: a Zalsaria backup whose header lists 2 firms goes to UCBackRestMode.
				// The same backup with 0 firms, or any Prime backup, goes to UCBackupShowFirms.
				if (bfrm.Count == 0 || bakType == BackupFileType.PrimeBackup)
					next_sheet = new UCBackupShowFirms(currFile, bfrm)
						.CreateSheetSink(_OrgInstance, this);
				else
					next_sheet = new UCBackRestMode(CurrentFile)
						.CreateSheetSink(_OrgInstance, this);
			}
			else
			{
				// Shows a message naming the file and stays on this sheet.
				MsgBox.Show(String.Format("Невідомий формат файла {0}", CurrentFile));
				return;
			}

			next_sheet.Activate(this.Parent as FormSheetMain);
		}

		public void PreviousSheet()
		{
			timerRefresh.Stop();

			if (previousSheet == null)
				return;

			previousSheet.Activate(this.Parent as FormSheetMain);
		}

		/// <summary>
		/// Replaces whatever sheet the form shows with this control, enables navigation, and
		/// restores the earlier selection.
		/// </summary>
		public void Activate(EvreTix.Org.Wizard.FormSheetMain parent_form)
		{
			_ParentForm = parent_form;

			// The form keeps its UltraPanel while the current sheet, the other control that
			// implements ISheetSink, is removed. The break is required because removing from
			// Controls inside its foreach would invalidate the enumerator.
			foreach (Control ctl in parent_form.Controls)
			{
				if (!(ctl is UltraPanel) && (ctl is ISheetSink))
				{
					parent_form.Controls.Remove(ctl);
					break;
				}
			}

			_ParentForm.OnlyBackupMode = true;

			this.Parent = parent_form;

			this.Dock = System.Windows.Forms.DockStyle.Fill;

			this.BringToFront();

			parent_form.SetEnableOperation(true, true);

			this.Show();

			// List of backups

			ScanDir();

			// With no backups listed, the Next operation is disabled.
			if (lwCopies.Items.Count == 0)
				parent_form.SetEnableOperation(false, true);

			// Listeners get the active file path, or an empty string when nothing is active.
			OnRaiseBackRecordChanged(lwCopies.ActiveItem != null ? lwCopies.ActiveItem.Key : String.Empty);

			// Reselects the file NextSheet stored in currFile. IndexOf works with the path because
			// items are keyed by full path.
			if( !String.IsNullOrEmpty(currFile) && lwCopies.Items.Count > 0)
			{
				lwCopies.SelectedItems.Clear();
				int index = lwCopies.Items.IndexOf(currFile);
				if ( index != -1)
				{
					lwCopies.SelectedItems.Add(lwCopies.Items[index]);
					lwCopies.Items[index].Activate();
				}					
			}

			timerRefresh.Start();
		}

		/// <summary>
		/// Reads BackupConfig for the folder and keep count, restores column widths, then does the
		/// first scan and starts polling.
		/// </summary>
		public UCWOBackRestSelect(bool useSaveOnly = true)
		{
			InitializeComponent();

			_SettingFile = GetSettingsFileName();

			if (!DesignMode)
			{
				_BakConfig = new ZvitClientInterface.Backup.BackupConfig();
				edDir.Text = _BakConfig.BackupDir;
				_UseSaveOnly = useSaveOnly;
				
				if (_UseSaveOnly)
				{
					// CountStore 0 means "keep all", so the box is unchecked.
					uceSaveOnly.Checked = _BakConfig.CountStore > 0;

					// Example: CountStore 10 sets the spinner to 10. A value of 50 falls outside
					// the designer range 1–45, so the box is checked but the spinner keeps its
					// default 3.
					if (uceSaveOnly.Checked && _BakConfig.CountStore >= Convert.ToByte(uneCountStor.Minimum)
						&& _BakConfig.CountStore <= Convert.ToByte(uneCountStor.Maximum))
					{
						uneCountStor.Value = _BakConfig.CountStore;
					}
				}
				else
				{
					uceSaveOnly.Visible = uneCountStor.Visible = label4.Visible = false;

				}
				// Windows view loader
				LoadView();
			}

			ScanDir();

			timerRefresh.Start();

			MenuUtils.ChangeImagesForToolBarOld(ultraToolbarsManager, false);
			MenuUtils.ChangeImagesForToolBar(ultraToolbarsManager, _customRes, false);

			// Makes hover and press backgrounds transparent; skipped if the toolbar key is absent.
			var tlb = this.ultraToolbarsManager.Toolbars["UltraToolbar1"];

			if (tlb != null)
			{
				tlb.Settings.HotTrackAppearance = new Infragistics.Win.Appearance() { BackColor = Color.Transparent };
				tlb.Settings.PressedAppearance = new Infragistics.Win.Appearance() { BackColor = Color.Transparent };
			}

			simpleButton1.ImageOptions.SvgImage = Common.UI.ImageHelper.GetImage("ToolBar", "open_folder");
			simpleButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		}

		public void ScanDir()
			=> ScanDir(false);
		

		/// <summary>
		/// Syncs the list with the folder without clearing it. Items whose files vanished are
		/// removed and unseen recognized backups are added. When onlyNativeBackup is true,
		/// corporate formats are skipped.
		/// </summary>
		public void ScanDir(bool onlyNativeBackup)
		{
			bool needExit = false;
			bool needRefresh = false;

			// Captured before items are removed so the selection can be restored afterwards.
			string lastActiveItem = lwCopies.ActiveItem == null
					? string.Empty
					: lwCopies.ActiveItem.Key;
			try
			{
				// A missing folder empties the list and sets needExit, which also keeps the timer
				// stopped after the finally block.
				if (!Directory.Exists(edDir.Text))
				{
					lwCopies.Items.Clear();
					needExit = true;
				}


				// Walks backwards so RemoveAt does not shift indices not yet visited.
				for (int i = lwCopies.Items.Count - 1; i > -1; i--)
				{
					if (!File.Exists(lwCopies.Items[i].Key))
					{
						lwCopies.Items.RemoveAt(i);

						// BeginUpdate is called at most once per scan, tracked by needRefresh, and
						// matched by a single EndUpdate in finally.
						if (!needRefresh)
						{
							lwCopies.BeginUpdate();
							needRefresh = true;
						}
					}
				}

				// Items.Exists uses the full path key, so each scan only loads files not already
				// listed.
				if (!needExit)
				{
					try
					{
						foreach (string fileItem in Directory.GetFiles(edDir.Text))
						{
							if (!lwCopies.Items.Exists(fileItem))
							{
								BackupFileType bakType;

								try
								{
									bakType = BakFileExt.GetTypeByFileName(fileItem);
								}
								catch (Exception)
								{
									continue;
								}

								// If onlyNativeBackup is false every type passes here, and the
								// next test limits the list to the six known backup types.
								if (!onlyNativeBackup
										|| bakType == BackupFileType.ZalsariaBackup ||
										 bakType == BackupFileType.PrimeBackup ||
										 bakType == BackupFileType.NativeAppBackup)
								{
									if (bakType == BackupFileType.ZalsariaBackup ||
										 bakType == BackupFileType.PrimeBackup ||
										 bakType == BackupFileType.NativeAppBackup ||
										 bakType == BackupFileType.CorporateBackup ||
										 bakType == BackupFileType.CorporatePrimeBackup ||
										 bakType == BackupFileType.CorporateZalsariaBackup
									   )
									{
										if (!needRefresh)
										{
											lwCopies.BeginUpdate();
											needRefresh = true;
										}

										LoadFileItem(bakType, fileItem);
									}
								}
							}
						}

					}
					catch (System.UnauthorizedAccessException)
					{
						// On access denial the method returns inside try. The finally still ends
						// the update, but leaves the timer stopped and skips the selection step
						// below.
						MsgBox.Show(GalsaRix.FileAccessDenied, MessageBoxButtons.OK, MessageBoxIcon.Error);

						needExit = true;

						timerRefresh.Stop();

						return;
					}
				}
			}

			finally
			{
				// RefreshSort re-applies the descending date sort to newly added items.
				if (needRefresh)
				{
					lwCopies.EndUpdate();
					lwCopies.Items.RefreshSort(true);
				}

				if (!needExit)
					timerRefresh.Start();
			}

			// Selection is only rebuilt when the previously active file disappeared or nothing is
			// selected.
			if (lwCopies.Items.Count > 0
				&& (!lwCopies.Items.Exists(lastActiveItem) || lwCopies.SelectedItems.Count == 0))
			{
				lwCopies.SelectedItems.Clear();

				// The user's selection is kept while the active file is still listed, so a timer
				// tick does not move the user's choice; if that file is gone, the newest-sorted
				// first item is taken.
				if (lwCopies.Items.Exists(lastActiveItem))
					lwCopies.Items[lastActiveItem].Activate();
				else
					lwCopies.Items[0].Activate();

				lwCopies.SelectedItems.Add(lwCopies.ActiveItem);
			}
			
			// An empty folder still notifies listeners so they drop the previous file.
			if (lwCopies.Items.Count == 0)
				OnRaiseBackRecordChanged(String.Empty);
		}

		/// <summary>
		/// Adds one list row keyed by full path, with the file name as text. Sub-items are the kind
		/// caption, date, size in megabytes and, for headed backups, the version string.
		/// </summary>
		void LoadFileItem(ZvitInterface.Backup.BackupFileType backupFileType, string fname)
		{
			UltraListViewItem item;

			FileInfo fi = new FileInfo(fname);
			if (backupFileType == BackupFileType.NativeAppBackup)
			{
				item = lwCopies.Items.Add(fname, System.IO.Path.GetFileName(fname));
				item.SubItems[0].Value = WORes.PrgPlus;
				item.SubItems[1].Value = System.IO.File.GetLastWriteTime(fname);
				// Size is whole kilobytes divided by 1024, rounded to 4 places. Example: 1,500,000
				// bytes gives 1464 KB and shows 1.4297.
				item.SubItems[2].Value = System.Math.Round(((decimal)(fi.Length / 1024)) /
					(decimal)1024, 4);
				return;
			}

			if (backupFileType == BackupFileType.ZalsariaBackup || backupFileType == BackupFileType.PrimeBackup)
			{
				try
				{
					ZvitInterface.Backup.Header hdr;
					ZvitInterface.Backup.BakFirms firms;

					ZvitClientInterface.Backup.Backup.GetBakInfo(fname, out hdr, out firms);

					item = lwCopies.Items.Add(fname, System.IO.Path.GetFileName(fname));
					item.SubItems[0].Value = ZvitInterface.PrgResource.PrgName;

					// Caption priority: the arm caption needs both the global flag and a header
					// version at or above RK_ARM_VERSION with TELDANEXArm set. Otherwise a version
					// strictly between the two Telrovan bounds gives the Zalsaria caption.
					if (ZvitClientInterface.Client.Globals.TELDANEXArm && hdr.Version >= ZvitInterface.Backup.Header.RK_ARM_VERSION && hdr.TELDANEXArm == 1)
					{
						item.SubItems[0].Value = ZvitInterface.PrgResource.TELDANEXArmCaption;
					}
					else if (hdr.Version > ZvitInterface.Backup.Header.RK_TELROVAN_MIN_VERSION
							&& hdr.Version < ZvitInterface.Backup.Header.RK_TELROVAN_MAX_VERSION)
					{
						item.SubItems[0].Value = ZvitInterface.PrgResource.ZalsariaCaption;
					}

					item.SubItems[1].Value = hdr.Created;
					item.SubItems[2].Value = System.Math.Round(((decimal)(fi.Length / 1024)) /
						(decimal)1024, 4);
					item.SubItems[3].Value = hdr.BackupVersionStr;
				}
				catch
				{
				}
			}
			else
			{
				// Corporate backups are only listed when the AdmOnlyCorpFormat admin mode is
				// enabled. Otherwise no row is added for them.
				if (ZvitClientInterface.Client.Globals.IsSubSysModEnabled(SubSystems.ADMIN, SubSystemMods.AdmOnlyCorpFormat)
					&& (backupFileType == BackupFileType.CorporateBackup
					|| backupFileType == BackupFileType.CorporatePrimeBackup
					|| backupFileType == BackupFileType.CorporateZalsariaBackup))
				{
					item = lwCopies.Items.Add(fname, System.IO.Path.GetFileName(fname));
					item.SubItems[0].Value = WORes.PrgCorp;
					item.SubItems[1].Value = System.IO.File.GetLastWriteTime(fname);
					item.SubItems[2].Value = System.Math.Round(((decimal)(fi.Length / 1024)) /
						(decimal)1024, 4);
				}
			}
		}

		/// <summary>
		/// Only the SelectFile button reacts. The list is cleared so the new folder starts from an
		/// empty view.
		/// </summary>
		private void edDir_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
		{
			if (e.Button.Key == "SelectFile")
			{
				folderBrowserDialog1.SelectedPath = _BakConfig.BackupDir;

				if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
					return;

				edDir.Text = folderBrowserDialog1.SelectedPath;
				lwCopies.Items.Clear();

				ScanDir();
			}
		}

		/// <summary>
		/// Keeps the Next operation and BackRecordChanged listeners in step with the active row.
		/// _ParentForm is null before the first Activate.
		/// </summary>
		private void lwCopies_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
		{
			if (_ParentForm != null)
				_ParentForm.SetEnableOperation(lwCopies.ActiveItem != null, true);

			OnRaiseBackRecordChanged(lwCopies.ActiveItem != null ? lwCopies.ActiveItem.Key : String.Empty);
		}

		private void OnRaiseBackRecordChanged(string fileName)
		{
			if (BackRecordChanged != null)
				BackRecordChanged(this, fileName);
		}

		#endregion Methods

		#region This

		/// <summary>
		/// The active row's key, which is the full path; empty when no row is active.
		/// </summary>
		public string CurrentFile
			=> lwCopies.ActiveItem == null ? String.Empty : lwCopies.ActiveItem.Key;

		/// <summary>
		/// Rebuilds paths from the current folder text and each row's displayed file name. Returns
		/// null, not an empty array, when nothing is selected.
		/// </summary>
		public string[] SelectedBackUpFiles
		{
			get
			{
				int count = lwCopies.SelectedItems.Count;

				if (count > 0)
				{
					string[] itms = new string[count];
					int i = 0;

					foreach (Infragistics.Win.UltraWinListView.UltraListViewItem curItm in lwCopies.SelectedItems)
					{
						itms[i] = System.IO.Path.Combine(this.CurrentDir,
							curItm.Value.ToString());
						i++;
					}
					return itms;
				}

				else
					return null;
			}
		}

		public string CurrentDir
			=> edDir.Text;

		/// <summary>
		/// Uses the first toolbar, so a manager with no toolbars would throw.
		/// </summary>
		public bool ToolBarVisible
		{
			get { return ultraToolbarsManager.Toolbars[0].Visible; }
			set { this.ultraToolbarsManager.Toolbars[0].Visible = value; }
		}

		#endregion This

		#region ISheetSinkProvider Members

		ISheetSink ISheetSinkProvider.PreviousSheet
		{
			get { return previousSheet; }
		}

		#endregion

		/// <summary>
		/// SaveView must run before _BakConfig is nulled, since it writes the keep count into it.
		/// </summary>
		public void ReleaseResource()
		{
			SaveView();


			previousSheet = null;
			_BakConfig = null;
			_ParentForm = null;
			_OrgInstance = null;

			if (BackRecordChanged != null)
				BackRecordChanged -= BackRecordChanged;

			BackRecordChanged = null;

			this.timerRefresh.Enabled = false;

			Dispose();
		}

		#region Windows layout

		/// <summary>
		/// Produces settings/columns with a MainColumn width followed by one column element per
		/// sub-column holding its index and width. Write failures are ignored.
		/// </summary>
		public void SaveView()
		{
			try
			{
				using (XmlWriter wr = new XmlTextWriter(_SettingFile, Encoding.UTF8))
				{
					wr.WriteStartDocument();

					wr.WriteStartElement(GW_SETTINGS);
					wr.WriteStartElement(GW_COLUMNS);

					wr.WriteStartElement(GW_MAINCOLUMN);
					wr.WriteStartAttribute(GW_WIDTH); wr.WriteValue(lwCopies.MainColumn.Width); wr.WriteEndAttribute();
					wr.WriteEndElement();

					foreach (Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn clm in lwCopies.SubItemColumns)
					{
						wr.WriteStartElement(GW_COLUMN);
						wr.WriteStartAttribute(GW_KEY); wr.WriteValue(clm.Index); wr.WriteEndAttribute();
						wr.WriteStartAttribute(GW_WIDTH); wr.WriteValue(clm.Width); wr.WriteEndAttribute();
						wr.WriteEndElement();
					}

				}
			}
			catch
			{
			}

			// An unchecked box stores 0; a checked one stores the spinner value, 1–45.
			if (_UseSaveOnly)
			{
				if( uceSaveOnly.Checked)
				{
					_BakConfig.CountStore = Convert.ToByte(uneCountStor.Value);
				}
				else
					_BakConfig.CountStore = 0;
			}

		}
		/// <summary>
		/// Missing file means designer widths stay. A malformed file stops applying widths at the
		/// first error.
		/// </summary>
		public void LoadView()
		{
			if (!File.Exists(_SettingFile))
				return;

			try
			{
				XmlDocument doc = new XmlDocument();

				MELVILIA.Config.XmlUtils.Load(doc, _SettingFile);

				XmlNode nodeTest = doc.SelectSingleNode("//columns/MainColumn");
				if (nodeTest != null)
				{
					XmlNode widthAttr = nodeTest.Attributes.GetNamedItem(GW_WIDTH)as XmlNode;
					lwCopies.MainColumn.Width = System.Convert.ToInt32(widthAttr.FirstChild.Value);
				}



				// The key attribute is the sub-column index that SaveView wrote.
				foreach (XmlNode nd in doc.SelectNodes("//columns/column"))
				{
					XmlNode keyAttr;
					keyAttr = nd.Attributes.GetNamedItem(GW_KEY);

					if (keyAttr != null && keyAttr.FirstChild != null)
					{
						Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn clm
							= lwCopies.SubItemColumns[System.Convert.ToInt32(keyAttr.FirstChild.Value)];

						keyAttr = nd.Attributes.GetNamedItem(GW_WIDTH);
						clm.Width = System.Convert.ToInt32(keyAttr.FirstChild.Value);
					}

				}
			}
			catch
			{
			}

		}

		/// <summary>
		/// The CRC of the control name gives a stable file name, so every instance shares one
		/// layout file in the grid settings folder.
		/// </summary>
		string GetSettingsFileName()
		{
			MELVILIA.Common.Crc32 crc = new MELVILIA.Common.Crc32();
			string crcStr = crc.ComputeChecksum(UTF8Encoding.ASCII.GetBytes(this.lwCopies.Name)).ToString();
			return Path.Combine(ZvitClientInterface.Client.Globals.GetGridLocalPath(), (crcStr + ".xml"));
		}
		#endregion

		/// <summary>
		/// Only del_rec is handled; it is also bound to the Del shortcut.
		/// </summary>
		private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "del_rec":
					{
						string[] fileset = this.SelectedBackUpFiles;
						if (fileset == null)
							break;

						StringBuilder fileStr = new StringBuilder();
						foreach (string curItm in fileset)
						{
							fileStr.Append("\n");
							fileStr.Append(curItm);
							fileStr.Append(";");
						}
						fileStr.Append("\n");
						// The message lists each path on its own line, ending with a semicolon.
						if (MsgBox.Show(String.Format(WORes.FilesListDeleteAllFiles, fileStr.ToString()),
								MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							foreach (string curItm in fileset)
							{
								if (File.Exists(curItm))
									File.Delete(curItm);
							}

							// Rescanning drops rows for the deleted files and reselects a
							// remaining item.
							ScanDir();
						}
						break;
					}
			}
		}

		/// <summary>
		/// Every change of the folder text clears the list and rescans from scratch.
		/// </summary>
		private void edDir_ValueChanged(object sender, EventArgs e)
		{
			lwCopies.Items.Clear();
			ScanDir();
		}

		/// <summary>
		/// Cancels the Del shortcut while the folder box has focus, so the Delete key edits the
		/// text instead of deleting the selected backups.
		/// </summary>
		private void ultraToolbarsManager_BeforeShortcutKeyProcessed(object sender, Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventArgs e)
		{
			if (edDir.Focused)
				e.Cancel = true;
		}

		/// <summary>
		/// Fires every 10,000 ms, set in InitializeComponent.
		/// </summary>
		private void timerRefresh_Tick(object sender, EventArgs e)
			=> ScanDir();

		private void uceSaveOnly_CheckedChanged(object sender, EventArgs e)
		{
			uneCountStor.Enabled = uceSaveOnly.Checked;
		}
		/// <summary>
		/// SaveOnly and StorCount expose the keep-count controls.
		/// </summary>
		public bool SaveOnly
			=> uceSaveOnly.Checked;

		public int StorCount
			=> Convert.ToInt32(uneCountStor.Value);

		/// <summary>
		/// Passes the folder to Process.Start only when it exists.
		/// </summary>
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			if (System.IO.Directory.Exists(edDir.Text))
			{
				System.Diagnostics.Process.Start(edDir.Text);
			}
		}
		#region Designer
		/// <summary>
		/// Also clears the references that ReleaseResource clears, since Dispose can be reached
		/// without it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}


			previousSheet = null;
			_BakConfig = null;
			_ParentForm = null;
			_OrgInstance = null;

			base.Dispose(disposing);
		}

		/// <summary>
		/// Sub-column order matches the SubItems indices used in LoadFileItem: kind, date
		/// (DateTime, sorted descending), size, version.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinEditors.DropDownEditorButton editorButton1
				= new Infragistics.Win.UltraWinEditors.DropDownEditorButton("SelectFile");
			System.ComponentModel.ComponentResourceManager resources
				= new System.ComponentModel.ComponentResourceManager(typeof(UCWOBackRestSelect));
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1
				= new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2
				= new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 21");
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3
				= new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 2");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4
				= new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 3");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1
				= new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1
				= new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2
				= new Infragistics.Win.UltraWinToolbars.ButtonTool("del_rec");
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.uceSaveOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.uneCountStor = new System.Windows.Forms.NumericUpDown();
			this.label4 = new Infragistics.Win.Misc.UltraLabel();
			this.edDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.lwCopies = new Infragistics.Win.UltraWinListView.UltraListView();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this._UCAsignCert_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._UCAsignCert_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCAsignCert_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._UCAsignCert_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edDir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lwCopies)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPanel1.ClientArea
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.simpleButton1);
			this.ultraPanel1.ClientArea.Controls.Add(this.uceSaveOnly);
			this.ultraPanel1.ClientArea.Controls.Add(this.uneCountStor);
			this.ultraPanel1.ClientArea.Controls.Add(this.label4);
			this.ultraPanel1.ClientArea.Controls.Add(this.edDir);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			this.ultraPanel1.Name = "ultraPanel1";
			// 
			// simpleButton1
			// 
			resources.ApplyResources(this.simpleButton1, "simpleButton1");
			this.simpleButton1.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.simpleButton1.Appearance.Options.UseBackColor = true;
			this.simpleButton1.AppearanceDisabled.Options.UseBackColor = true;
			this.simpleButton1.AppearanceHovered.Options.UseBackColor = true;
			this.simpleButton1.AppearancePressed.Options.UseBackColor = true;
			this.simpleButton1.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 18);
			this.simpleButton1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.simpleButton1.TabStop = false;
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// uceSaveOnly
			// 
			resources.ApplyResources(this.uceSaveOnly, "uceSaveOnly");
			this.uceSaveOnly.Name = "uceSaveOnly";
			this.uceSaveOnly.CheckedChanged += new System.EventHandler(this.uceSaveOnly_CheckedChanged);
			// 
			// uneCountStor
			// 
			resources.ApplyResources(this.uneCountStor, "uneCountStor");
			this.uneCountStor.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
			this.uneCountStor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.uneCountStor.Name = "uneCountStor";
			this.uneCountStor.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// edDir
			// 
			resources.ApplyResources(this.edDir, "edDir");
			appearance1.BackColor = System.Drawing.Color.Cornsilk;
			this.edDir.Appearance = appearance1;
			this.edDir.BackColor = System.Drawing.Color.Cornsilk;
			editorButton1.Key = "SelectFile";
			this.edDir.ButtonsRight.Add(editorButton1);
			this.edDir.Name = "edDir";
			this.edDir.ValueChanged += new System.EventHandler(this.edDir_ValueChanged);
			this.edDir.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edDir_EditorButtonClick);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// lwCopies
			// 
			resources.ApplyResources(this.lwCopies, "lwCopies");
			this.lwCopies.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.lwCopies.ItemSettings.HideSelection = false;
			this.lwCopies.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Extended;
			this.lwCopies.MainColumn.Key = "11";
			this.lwCopies.MainColumn.Text = resources.GetString("lwCopies.MainColumn.Text");
			this.lwCopies.MainColumn.Width = 320;
			this.lwCopies.Name = "lwCopies";
			ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
			resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
			ultraListViewSubItemColumn1.Width = 150;
			ultraListViewSubItemColumn2.DataType = typeof(System.DateTime);
			resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
			ultraListViewSubItemColumn2.Key = "SubItemColumn 21";
			ultraListViewSubItemColumn2.Sorting = Infragistics.Win.UltraWinListView.Sorting.Descending;
			ultraListViewSubItemColumn2.Width = 150;
			ultraListViewSubItemColumn3.Key = "SubItemColumn 2";
			resources.ApplyResources(appearance2, "appearance2");
			ultraListViewSubItemColumn3.SubItemAppearance = appearance2;
			resources.ApplyResources(ultraListViewSubItemColumn3, "ultraListViewSubItemColumn3");
			ultraListViewSubItemColumn3.Width = 150;
			ultraListViewSubItemColumn4.Key = "SubItemColumn 3";
			resources.ApplyResources(appearance3, "appearance3");
			ultraListViewSubItemColumn4.SubItemAppearance = appearance3;
			resources.ApplyResources(ultraListViewSubItemColumn4, "ultraListViewSubItemColumn4");
			ultraListViewSubItemColumn4.Width = 300;
			this.lwCopies.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.lwCopies.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lwCopies.ViewSettingsDetails.FullRowSelect = true;
            this.lwCopies.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lwCopies_ItemActivated);
            // 
            // _UCAsignCert_Toolbars_Dock_Area_Top
            // 
            this._UCAsignCert_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAsignCert_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCAsignCert_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCAsignCert_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAsignCert_Toolbars_Dock_Area_Top, "_UCAsignCert_Toolbars_Dock_Area_Top");
            this._UCAsignCert_Toolbars_Dock_Area_Top.Name = "_UCAsignCert_Toolbars_Dock_Area_Top";
            this._UCAsignCert_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager.LockToolbars = true;
            this.ultraToolbarsManager.MiniToolbar.ToolRowCount = 5;
            this.ultraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsStockToolbar = false;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
            ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            ultraToolbar1.ShowInToolbarList = false;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
            this.ultraToolbarsManager.BeforeShortcutKeyProcessed += new Infragistics.Win.UltraWinToolbars.BeforeShortcutKeyProcessedEventHandler(this.ultraToolbarsManager_BeforeShortcutKeyProcessed);
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // 
            // _UCAsignCert_Toolbars_Dock_Area_Bottom
            // 
            this._UCAsignCert_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAsignCert_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCAsignCert_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCAsignCert_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAsignCert_Toolbars_Dock_Area_Bottom, "_UCAsignCert_Toolbars_Dock_Area_Bottom");
            this._UCAsignCert_Toolbars_Dock_Area_Bottom.Name = "_UCAsignCert_Toolbars_Dock_Area_Bottom";
            this._UCAsignCert_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _UCAsignCert_Toolbars_Dock_Area_Left
            // 
            this._UCAsignCert_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAsignCert_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCAsignCert_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCAsignCert_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAsignCert_Toolbars_Dock_Area_Left, "_UCAsignCert_Toolbars_Dock_Area_Left");
            this._UCAsignCert_Toolbars_Dock_Area_Left.Name = "_UCAsignCert_Toolbars_Dock_Area_Left";
            this._UCAsignCert_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _UCAsignCert_Toolbars_Dock_Area_Right
            // 
            this._UCAsignCert_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAsignCert_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCAsignCert_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCAsignCert_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAsignCert_Toolbars_Dock_Area_Right, "_UCAsignCert_Toolbars_Dock_Area_Right");
            this._UCAsignCert_Toolbars_Dock_Area_Right.Name = "_UCAsignCert_Toolbars_Dock_Area_Right";
            this._UCAsignCert_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 10000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // UCWOBackRestSelect
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lwCopies);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this._UCAsignCert_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCAsignCert_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCAsignCert_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCAsignCert_Toolbars_Dock_Area_Top);
            this.Name = "UCWOBackRestSelect";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lwCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion Designer

		#region Events

		/// <summary>
		/// Raised with the active file path, or an empty string when the list has no active file.
		/// </summary>
		public event BackRecordChangedHandler BackRecordChanged;

		#endregion
	}
}
