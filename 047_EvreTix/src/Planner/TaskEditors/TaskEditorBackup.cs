/*
 * Provides the editor for a backup planner task: a grid of organisations with check boxes, a
 * backup folder, and an optional limit on how many copies to keep. Assigning Item reads the global
 * backup settings from the IPlanner service, lets the task's own BakFirms override the folder, and
 * fills the grid through RefreshEditor, checking organisations already in the task. CanSaveTask
 * validates the folder, write access and selection, and RefreshPlannerItem stores the checked rows
 * and folder back as a new BakFirms. The copy-count controls write to the planner service through
 * SetBackupCount whenever they change, not to the task item.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Backup;
using ZvitInterface.planner;
using ZvitClientInterface;
using ZvitData;
using MELVILIA.Config;

namespace EvreTix.Planner.TaskEditors
{
	public partial class TaskEditorBackup : System.Windows.Forms.UserControl, IPlannerTaskEditor
	{
		/// <summary>
		/// Resolved from the environment's provider on every access rather than cached.
		/// </summary>
		private IPlanner iPlanner
		{
			get{return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPlanner)) as IPlanner;}
		}

		/// <summary>
		/// Backing table for grOrgs; its column names must match the grid columns declared in
		/// InitializeComponent, where CODE is hidden.
		/// </summary>
		private System.Data.DataTable _FirmItems;
		
		#region Private Fields
		private ZvitInterface.planner.PlannerItem _PlannerItem = null; 
		#endregion Private Fields

        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private UltraGrid grOrgs;
        private Infragistics.Win.Misc.UltraGroupBox uTextGB;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSaveOnly;
        private System.Windows.Forms.NumericUpDown uneCountStor;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePathToBackUps;
        private Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Panel panel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_SearchText;

        public TaskEditorBackup()
		{
			InitializeComponent();

			_FirmItems = new DataTable();
			_FirmItems.Columns.Add(new DataColumn("CHK",typeof(bool)));
			_FirmItems.Columns.Add(new DataColumn("EDRPOU",typeof(string)));
			_FirmItems.Columns.Add(new DataColumn("DEPT",typeof(string)));
			_FirmItems.Columns.Add(new DataColumn("NAME",typeof(string)));
			_FirmItems.Columns.Add(new DataColumn("CODE",typeof(long)));
            grOrgs.DataSource = _FirmItems;
		}
		/// <summary>
		/// Returns a boxed bool for the CHK cell. An organisation counts as selected if its code
		/// matches, or if EDRPOU matches and Dept matches with null treated as empty.
		/// </summary>
		private object OrgExistsInSetting (double code, string Edrpou, string Dept, ZvitInterface.Backup.BakFirms firms)
		{
			// With no saved firm list, every organisation starts checked.
			if (firms == null)
				return true;
			foreach (BakFirm firm in firms)
			{
				if ((double?)firm.ORGCODE == code)
					return true;

				// Null and empty Dept compare equal, so a row whose Dept was stored as empty by
				// Firms still matches an org whose DEPT is null.
				if (firm.EDRPOU == Edrpou && (firm.Dept ?? string.Empty) == (Dept ?? string.Empty))
					return true;
			}

			return false;
		}
		
		/// <summary>
		/// Clears the item's CheckBase flag; the Item setter calls this with null arguments.
		/// </summary>
		private void CheckedChanged(object sender, EventArgs e)
		{
			if (_PlannerItem != null)
				_PlannerItem.CheckBase = false;
		}

		/// <summary>
		/// Builds a fresh BakFirms on each read from the rows whose CHK is true, skipping DBNull,
		/// and attaches the current folder text.
		/// </summary>
		private BakFirms Firms
		{
			get
			{
				BakFirms startupCmds = new BakFirms();
				foreach (DataRow row in _FirmItems.Rows)
				{
					object val = row["CHK"];
					if (val != DBNull.Value && Convert.ToBoolean(val))
					{
						startupCmds.Add(new BakFirm(row["EDRPOU"].ToString(),row["DEPT"].ToString(),row["NAME"].ToString()){ORGCODE = Convert.ToInt64(row["CODE"])});
                    }
				}
				startupCmds.BackupDir = utePathToBackUps.Text;
				return startupCmds;
			}
		}

		#region IPlannerTaskEditor Members
		public PlannerItem Item
		{
			get{return _PlannerItem;}
			// _PlannerItem must be assigned first, because TaskSettings and RefreshEditor both
			// read it.
			set
			{
				_PlannerItem = value;

				if (value != null)
				{
					iPlanner.GetBackupSett(out string backupPath, out int saveOnly);

                    // A task that already has BakFirms settings keeps its own folder instead of
                    // the global one.
                    if (TaskSettings != null)
                        backupPath = TaskSettings.BackupDir;
                    
                    utePathToBackUps.Text = backupPath;

                    // uneCountStor accepts only 3..45, so a stored count outside that range is
                    // brought to the nearest end. Setting Checked and Value both fire handlers that
                    // write the count back through SetBackupCount.
                    if (saveOnly > 0)
                    {
                        uceSaveOnly.Checked = true;
                        uneCountStor.Value = Math.Max(uneCountStor.Minimum, Math.Min(uneCountStor.Maximum, saveOnly));
                    }

                    // Refills the grid after the item is set so check marks reflect this task's
                    // firms.
                    RefreshEditor();
				}
				CheckedChanged(null,null);
			}
		}
		/// <summary>
		/// Getter and setter dereference _PlannerItem, so they require an assigned item. The getter
		/// returns null when the settings are not BakFirms.
		/// </summary>
		private BakFirms TaskSettings
		{
			get{return _PlannerItem.TaskSettings as BakFirms;}
			set{_PlannerItem.TaskSettings = value;}
		}

		public string GetBackupPath
		{
            get => utePathToBackUps.Text ;
        }

       /// <summary>
       /// Replaces the item's settings with the checked grid rows and the current folder.
       /// </summary>
       public void RefreshPlannerItem()
		{
			TaskSettings = Firms;
		}

		/// <summary>
		/// Rebuilds the grid from scratch. Administrators see the full organisation list; other
		/// users get the list for their user ID.
		/// </summary>
		public void RefreshEditor()
		{
			_FirmItems.Rows.Clear();
			IOrg iOrg = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
			IUser iUser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IUser)) as IUser;
            OrgDS orgDS = new OrgDS();
			
            if (iUser.CheckUserAdministrator(Client.Globals.UserID))
                orgDS = iOrg.GetOrgListForLogin();
            else
                orgDS = iOrg.GetOrgListForLoginNewModule(Client.Globals.UserID);


            BakFirms firmsSetting = _PlannerItem.TaskSettings as BakFirms;
            foreach (OrgDS.OrgShortListRow row in orgDS.OrgShortList.Rows)
			{
				DataRow newRow = _FirmItems.NewRow();
				// Passes null for missing EDRPOU or DEPT to the match, while the table stores
				// empty strings below.
				newRow["CHK"] = OrgExistsInSetting(row.CODE, row.IsEDRPOUNull() ? null : row.EDRPOU, row.IsDEPTNull() ? null : row.DEPT, firmsSetting);
				newRow["EDRPOU"] = row.IsEDRPOUNull() ? string.Empty : row.EDRPOU;
				newRow["DEPT"] = row.IsDEPTNull() ? string.Empty : row.DEPT;
				newRow["NAME"] = row.IsNAMENull() ? string.Empty : row.NAME;
				newRow["CODE"] = row.CODE;
				_FirmItems.Rows.Add(newRow);
			}
		}

		/// <summary>
		/// Check setting for correctness
		/// </summary>
		public bool CanSaveTask()
		{
			IBackup iBackup = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IBackup)) as IBackup;

			string backupPath = utePathToBackUps.Text;
			// Checks run in order: the folder must exist, then be writable through IBackup, then
			// at least one organisation must be checked. Each failure shows a message and returns
			// false.
			if (string.IsNullOrEmpty(backupPath) || !Directory.Exists(backupPath))
			{
				MsgBox.Show(string.Format("Шлях збереження резервної копії не існує '{0}'.", backupPath),
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			if (!iBackup.CheckPathAccess(backupPath))
			{
				MsgBox.Show(string.Format("Недостатньо прав для запису в каталог:\n'{0}'\nОберіть інший шлях для збереження архіву", backupPath), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			// The first checked row is enough to accept the task.
			foreach (DataRow row in _FirmItems.Rows)
			{
				if (Convert.ToBoolean(row["CHK"]))
					return true;
			}
			MsgBox.Show("Оберіть підприємство для створення резервної копії.",
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return false;
		}
		#endregion IPlannerTaskEditor Members

        private void utePathToBackUps_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            // Opens at the current folder when it exists. Cancelling leaves the text unchanged.
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Вибір директорії розташування резервних копій";
                if (Directory.Exists(utePathToBackUps.Text))
                    folderBrowserDialog.SelectedPath = utePathToBackUps.Text;

                if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
                    return;

                utePathToBackUps.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Unchecking disables the counter and still reports its current value, with false as the
        /// enabled flag.
        /// </summary>
        private void uceSaveOnly_CheckedChanged(object sender, EventArgs e)
        {
            uneCountStor.Enabled = uceSaveOnly.Checked;
            iPlanner.SetBackupCount((int)uneCountStor.Value, uneCountStor.Enabled);
        }

        private void uneCountStor_ValueChanged(object sender, EventArgs e)
        {
            // A value change always reports the count as enabled.
            iPlanner.SetBackupCount((int)uneCountStor.Value, true);
        }

        /// <summary>
        /// Filters rows by case-insensitive substring on EDRPOU or NAME; DEPT is not searched. For
        /// example, "ab" keeps a row named "Abc". Empty text shows every row.
        /// </summary>
        private void tb_SearchText_ValueChanged(object sender, EventArgs e)
        {
            grOrgs.ActiveRow = null;
            string str = tb_SearchText.Text.ToLower();
            foreach (UltraGridRow row in grOrgs.Rows)
            {
                row.Hidden = false;
                if (!string.IsNullOrEmpty(str))
                    row.Hidden = !this.Find(str, row);
            }
            // When nothing is hidden or the grid is empty, no row is activated. Otherwise the
            // first visible row becomes active and selected.
            if (this.grOrgs.Rows.VisibleRowCount == this.grOrgs.Rows.Count || this.grOrgs.Rows.Count <= 0)
                return;
            this.grOrgs.ActiveRow = this.grOrgs.Rows.GetRowAtVisibleIndex(0);
            if (this.grOrgs.ActiveRow == null) return;
            this.grOrgs.ActiveRow.Selected = true;
        }

        private bool Find(string findText, UltraGridRow row) => row.Cells["EDRPOU"].Value.ToString().ToLower().Contains(findText) || row.Cells["NAME"].Value.ToString().ToLower().Contains(findText);

        #region Component Designer generated code

        /// <summary>
        /// Releases the designer's component container before the base control cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tb_SearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uTextGB = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceSaveOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneCountStor = new System.Windows.Forms.NumericUpDown();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.utePathToBackUps = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grOrgs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SearchText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextGB)).BeginInit();
            this.uTextGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePathToBackUps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grOrgs)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.panel4);
            this.ultraPanel2.ClientArea.Controls.Add(this.uTextGB);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(636, 141);
            this.ultraPanel2.TabIndex = 15;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pictureBox2);
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.tb_SearchText);
            this.panel4.Location = new System.Drawing.Point(10, 87);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(387, 43);
            this.panel4.TabIndex = 45;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::EvreTix.Properties.Resources.Search;
            this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox2.Location = new System.Drawing.Point(17, 10);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(18, 18);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.Silver;
            this.panel6.Location = new System.Drawing.Point(17, 34);
            this.panel6.Margin = new System.Windows.Forms.Padding(4);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(356, 1);
            this.panel6.TabIndex = 20;
            // 
            // tb_SearchText
            // 
            this.tb_SearchText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SearchText.AutoSize = false;
            this.tb_SearchText.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tb_SearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F);
            this.tb_SearchText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_SearchText.Location = new System.Drawing.Point(51, 7);
            this.tb_SearchText.Margin = new System.Windows.Forms.Padding(4);
            this.tb_SearchText.Name = "tb_SearchText";
            this.tb_SearchText.Size = new System.Drawing.Size(323, 26);
            this.tb_SearchText.TabIndex = 2;
            this.tb_SearchText.ValueChanged += new System.EventHandler(this.tb_SearchText_ValueChanged);
            // 
            // uTextGB
            // 
            this.uTextGB.Controls.Add(this.uceSaveOnly);
            this.uTextGB.Controls.Add(this.uneCountStor);
            this.uTextGB.Controls.Add(this.label4);
            this.uTextGB.Controls.Add(this.utePathToBackUps);
            this.uTextGB.Location = new System.Drawing.Point(2, 1);
            this.uTextGB.Margin = new System.Windows.Forms.Padding(4);
            this.uTextGB.Name = "uTextGB";
            this.uTextGB.Size = new System.Drawing.Size(614, 81);
            this.uTextGB.TabIndex = 44;
            this.uTextGB.Text = "Розташування резервних копій";
            // 
            // uceSaveOnly
            // 
            this.uceSaveOnly.AutoSize = true;
            this.uceSaveOnly.Location = new System.Drawing.Point(10, 50);
            this.uceSaveOnly.Margin = new System.Windows.Forms.Padding(4, 4, 10, 4);
            this.uceSaveOnly.MinimumSize = new System.Drawing.Size(142, 25);
            this.uceSaveOnly.Name = "uceSaveOnly";
            this.uceSaveOnly.Size = new System.Drawing.Size(142, 25);
            this.uceSaveOnly.TabIndex = 17;
            this.uceSaveOnly.Text = "Зберігати тільки";
            this.uceSaveOnly.CheckedChanged += new System.EventHandler(this.uceSaveOnly_CheckedChanged);
            // 
            // uneCountStor
            // 
            this.uneCountStor.Enabled = false;
            this.uneCountStor.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uneCountStor.Location = new System.Drawing.Point(242, 52);
            this.uneCountStor.Margin = new System.Windows.Forms.Padding(14, 4, 4, 4);
            this.uneCountStor.Maximum = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.uneCountStor.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.uneCountStor.Name = "uneCountStor";
            this.uneCountStor.Size = new System.Drawing.Size(100, 26);
            this.uneCountStor.TabIndex = 16;
            this.uneCountStor.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.uneCountStor.ValueChanged += new System.EventHandler(this.uneCountStor_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(370, 52);
            this.label4.Margin = new System.Windows.Forms.Padding(4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 17);
            this.label4.TabIndex = 15;
            this.label4.Text = "останніх копій";
            // 
            // utePathToBackUps
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.utePathToBackUps.Appearance = appearance9;
            this.utePathToBackUps.BackColor = System.Drawing.Color.White;
            editorButton7.Text = "...";
            this.utePathToBackUps.ButtonsRight.Add(editorButton7);
            this.utePathToBackUps.Location = new System.Drawing.Point(8, 20);
            this.utePathToBackUps.Margin = new System.Windows.Forms.Padding(4);
            this.utePathToBackUps.Name = "utePathToBackUps";
            this.utePathToBackUps.Size = new System.Drawing.Size(598, 24);
            this.utePathToBackUps.TabIndex = 14;
            this.utePathToBackUps.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utePathToBackUps_EditorButtonClick);
            // 
            // grOrgs
            // 
            // 
            // grOrgs.DisplayLayout
            // 
            this.grOrgs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn1.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn1.Header.Caption = "";
            ultraGridColumn1.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 22;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn2.Header.Caption = "ЄДРПОУ";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 97;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.Header.Caption = "Підрозділ";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 114;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.Header.Caption = "Найменування";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.grOrgs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grOrgs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grOrgs.DisplayLayout.MaxRowScrollRegions = 1;
            this.grOrgs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.grOrgs.DisplayLayout.Override.RowAppearance = appearance1;
            this.grOrgs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grOrgs.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grOrgs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grOrgs.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grOrgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grOrgs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grOrgs.Location = new System.Drawing.Point(0, 141);
            this.grOrgs.Margin = new System.Windows.Forms.Padding(4);
            this.grOrgs.Name = "grOrgs";
            this.grOrgs.Size = new System.Drawing.Size(636, 213);
            this.grOrgs.TabIndex = 16;
            this.grOrgs.Text = "ultraGrid1";
            this.grOrgs.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnUpdate;
            // 
            // TaskEditorBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grOrgs);
            this.Controls.Add(this.ultraPanel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TaskEditorBackup";
            this.Size = new System.Drawing.Size(636, 354);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_SearchText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uTextGB)).EndInit();
            this.uTextGB.ResumeLayout(false);
            this.uTextGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceSaveOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePathToBackUps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grOrgs)).EndInit();
            this.ResumeLayout(false);

        }
        # endregion Component Designer generated code
    }
}
