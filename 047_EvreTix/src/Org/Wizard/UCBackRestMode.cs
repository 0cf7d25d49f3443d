/*
 * Shows the firms stored in a backup file as a checkbox list, lets the user pick which to restore,
 * and on Next checks the choice and starts the restore progress page. CreateSheetSink stores the
 * previous page, and Activate docks the control into the wizard form and reloads the list from the
 * file. Check changes keep the form's Next and Back buttons current. NextSheet gathers the checked
 * firms, refuses while another station holds a backup block or when they clash with firms already
 * in the database, then hands them to UCBackupProcess. _LockCheckChanged and _lockcheck are flags
 * that mute handlers during bulk check changes.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface.Backup;
using ZvitInterface;
using ZvitInterface.Backup;
using ZvitClientInterface.Client;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;

namespace EvreTix.Org.Wizard
{
    // Inside EvreTix, Backup is the namespace EvreTix.Backup; the backup engine is the client's class of that name.
    using Backup = ZvitClientInterface.Backup.Backup;

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCBackRestMode : UserControl, ISheetSinkProvider, ISheetSink
    {
        #region Various variables

        /// <summary>
        /// Page reached by Back; when null, CalcNextEnabled disables Back and PreviousSheet does
        /// nothing.
        /// </summary>
        private ISheetSink _PreviousSheet;
        private FormSheetMain _ParentForm;
        private ManageOrgInstance _OrgInstance;
        /// <summary>
        /// Backup file path, read by GetBakInfo and passed on to UCBackupProcess.
        /// </summary>
        private string _FileName;
        /// <summary>
        /// Set while items are checked in bulk so CalcNextEnabled returns at once; the caller runs
        /// it once afterwards.
        /// </summary>
        private bool _LockCheckChanged;
        /// <summary>
        /// Time of the last Ctrl+A and whether it checked the items; Ctrl+A presses less than a
        /// second apart toggle that choice.
        /// </summary>
        private DateTime _LastCTA;
        private bool _LastCTASel;
        #endregion
        #region Controls
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDropFirms;
        private UltraListView lwFirms;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSelectAll;
        private System.Windows.Forms.HelpProvider hpBeckRest;
        #endregion
        #region ISheetSink implementation

        /// <summary>
        /// The page is its own sink, so it returns itself after storing the links it needs.
        /// </summary>
        public ISheetSink CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            _PreviousSheet = prev_sheet;
            _OrgInstance = org_instance;
            return this;
        }

        public void NextSheet()
        {
            // Each checked item carries its BakFirm in Tag, set by GetBakInfo.
            BakFirms bak_list = new BakFirms();
            foreach (UltraListViewItem item in lwFirms.Items)
            {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    bak_list.Add(item.Tag as BakFirm);
                }
            }
            // In network mode a non-empty Guid from GetBackupBlocking means another station holds
            // the block, for a restore (File) or a database move (ZdbServer), so the page stays
            // open.
            if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
            {
                if (ZvitInterface.ObjHelper.GetBlockedResource.GetBackupBlocking(OrgMode.File) != Guid.Empty)
                {
                    ZvitClientInterface.MsgBox.Show("Виконується відновлення резервної копії з іншої станції.\n Зачекайте закінчення та повторіть спробу.", ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
                if (ZvitInterface.ObjHelper.GetBlockedResource.GetBackupBlocking(OrgMode.ZdbServer) != Guid.Empty)
                {
                    ZvitClientInterface.MsgBox.Show("Виконується перехід бази з Firebird на Oracle з іншої станції.\n Зачекайте закінчення та повторіть спробу.", ZvitClientInterface.Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            // With nothing checked Next does nothing; CalcNextEnabled normally keeps it disabled
            // then.
            if (bak_list.Count > 0)
            {
                // The drop-firms box chooses FullClean; otherwise firms are restored one by one.
                RestoreMode restore_mode = cbDropFirms.Checked ? RestoreMode.FullClean : RestoreMode.ByFirms;
                string org_name;
            
                // FullClean stops when CheckConnectedOrg fails; the warning names the org only if
                // a name came back, else it returns silently.
                if (restore_mode == RestoreMode.FullClean && !Backup.CheckConnectedOrg(bak_list, out org_name))
                {
                    if (!string.IsNullOrEmpty(org_name))
                        ZvitClientInterface.MsgBox.Show(string.Format(WORes.BackupOrgConnected, org_name), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                IOrg org = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg)) as IOrg;
                MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IBackup));
                OrgDS org_ds = org.GetOrgListForLogin();
                string org_present = string.Empty;
                // Lists each selected firm already in the database, matching EDRPOU and Dept with
                // a null DEPT read as empty. For example, EDRPOU 123 with no dept gives "123 Name"
                // and with dept 2 gives "123 2 Name", each on its own line.
                foreach (OrgDS.OrgShortListRow row in org_ds.OrgShortList.Rows)
                {
                    foreach (BakFirm firm in bak_list)
                    {
                        string dept = row.IsDEPTNull() ? string.Empty : row.DEPT;
                        if (row.EDRPOU == firm.EDRPOU && firm.Dept == dept)
                            org_present += firm.EDRPOU + (dept != string.Empty ? " " + dept + " " : " ") + firm.Name + "\r\n";
                    }
                }
                // FullClean replaces present firms only after the user confirms with OK.
                if (restore_mode == RestoreMode.FullClean && org_present != string.Empty && ZvitClientInterface.MsgBox.Show(string.Format(WORes.BackupReplaceOrg, org_present), Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                    return;
                // ByFirms will not restore over a firm that is already present.
                if (restore_mode == RestoreMode.ByFirms && org_present != string.Empty)
                {
                    ZvitClientInterface.MsgBox.Show(WORes.UpgFirmPresents + org_present, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // Control passes to the progress page, which takes the same parent form.
                UCBackupProcess ucprogress = new UCBackupProcess(_FileName, UCBackupProcess.Mode.Zbk, 
                    restore_mode, bak_list);
                ucprogress.Activate(Parent as FormSheetMain);
            }
        }

        public void PreviousSheet()
        {
            if (_PreviousSheet == null)
                return;
            _PreviousSheet.Activate(Parent as FormSheetMain);
        }

        /// <summary>
        /// True while the item handler clears select-all, so cbSelectAll_CheckedChanged does not
        /// then uncheck every item.
        /// </summary>
        bool _lockcheck = false;
        public void Activate(FormSheetMain parent_form)
        {
            _ParentForm = parent_form;
            // Removes the first sheet control that is not a panel, the page being left, and stops
            // there.
            foreach (Control ctrl in parent_form.Controls)
            {
                if (!(ctrl is UltraPanel) && ctrl is ISheetSink)
                {
                    parent_form.Controls.Remove(ctrl);
                    break;
                }
            }
            Parent = parent_form;
            Dock = DockStyle.Fill;
            // Next on and Back off at first; CalcNextEnabled later sets both from the checked
            // items.
            parent_form.SetEnableOperation(true, false);
            
            // Setting this to true fires the select-all handler when the value changes, which
            // checks every item; the loop clears it again if an item stays unchecked.
            cbSelectAll.Checked = true;
            foreach (UltraListViewItem item in lwFirms.Items)
            {
                if (item.CheckState != System.Windows.Forms.CheckState.Checked)
                {
                    cbSelectAll.Checked = false;
                    break;
                }
            }
            Show();
            BringToFront();
            // Each activation reloads the list from the file with every firm checked.
            GetBakInfo();
            // The drop-firms option is shown only when Globals.MainWindow is null.
            cbDropFirms.Visible = Globals.MainWindow == null;
        }

        #endregion

        #region Constructor
        

        public UCBackRestMode(string fileName)
        {
            InitializeComponent();
            // F1 on this page opens topic 67 of the help file next to the program.
            this.hpBeckRest.HelpNamespace = AppDomain.CurrentDomain.BaseDirectory + "help\\Help1.chm";
            this.hpBeckRest.SetHelpNavigator(this, HelpNavigator.TopicId);
            this.hpBeckRest.SetHelpKeyword(this, "67");
            _FileName = fileName;
            _LockCheckChanged = false;
            _LastCTA = DateTime.MinValue;
            _LastCTASel = false;
        }

        #endregion

        #region Various functions

        /// <summary>
        /// Rebuilds the list from the file's firms and then sets Next and Back once.
        /// </summary>
        private void GetBakInfo()
        {
            Header header;
            BakFirms bak_firms;
            Backup.GetBakInfo(_FileName, out header, out bak_firms);
            lwFirms.BeginUpdate();
            // Stops each item's check change from recounting while the list fills.
            _LockCheckChanged = true;
            try
            {
                lwFirms.Items.Clear();
                // Each item gets a running 1-based index for Add, EDRPOU as its value, and Dept
                // and Name in the two subitem columns.
                int indx = 1;
                foreach (BakFirm bak_firm in bak_firms)
                {
                    UltraListViewItem item = lwFirms.Items.Add(indx.ToString());
                    item.Tag = bak_firm;
                    item.Value = bak_firm.EDRPOU;
                    item.SubItems[0].Value = bak_firm.Dept;
                    item.SubItems[1].Value = bak_firm.Name;
                    item.CheckState = System.Windows.Forms.CheckState.Checked;
                    indx++;
                }
                lwFirms.MainColumn.PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems);
                lwFirms.SubItemColumns[0].PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems);
                lwFirms.SubItemColumns[1].PerformAutoResize(Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems);
            }
            finally
            {
                _LockCheckChanged = false;
                lwFirms.EndUpdate();
            }
            CalcNextEnabled();
        }

        /// <summary>
        /// Unchecking any item clears select-all; checking an item never sets it back.
        /// </summary>
        private void lwFirms_ItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            CalcNextEnabled();
            if (e.Item.CheckState == System.Windows.Forms.CheckState.Unchecked)
            {
                _lockcheck = true;
                cbSelectAll.Checked = false;
                _lockcheck = false;
            }
        }

        private void CalcNextEnabled()
        {
            bool next_enabled = false;
            // Returns during bulk updates, leaving the buttons as they were.
            if (_LockCheckChanged)
                return;
            foreach (UltraListViewItem item in lwFirms.Items)
                if (item.CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    next_enabled = true;
                    break;
                }
            // Back is on only when a previous page exists.
            _ParentForm.SetEnableOperation(next_enabled, _PreviousSheet != null);
        }

        private void lwFirms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                // Example: Ctrl+A at 0 s checks all, at 0.5 s unchecks all (toggle), and at 3 s
                // checks all again because more than a second has passed.
                if (_LastCTA.AddSeconds(1) > DateTime.Now)
                    _LastCTASel = !_LastCTASel;
                else
                    _LastCTASel = true;
                _LastCTA = DateTime.Now;
                lwFirms.BeginUpdate();
                // Locks recounting during the loop so Next and Back are set once at the end.
                _LockCheckChanged = true;
                try
                {
                    foreach (UltraListViewItem item in lwFirms.Items)
                    {
                        item.CheckState = _LastCTASel ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                    }
                }
                finally
                {
                    lwFirms.EndUpdate();
                    _LockCheckChanged = false;
                }
                CalcNextEnabled();
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCBackRestMode));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new UltraListViewSubItemColumn("SubItemColumn 0");
            UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new UltraListViewSubItemColumn("SubItemColumn 1");
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cbSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDropFirms = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lwFirms = new UltraListView();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.hpBeckRest = new System.Windows.Forms.HelpProvider();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDropFirms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lwFirms)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cbSelectAll);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbDropFirms);
            this.hpBeckRest.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            this.hpBeckRest.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // cbSelectAll
            // 
            resources.ApplyResources(this.cbSelectAll, "cbSelectAll");
            this.cbSelectAll.Name = "cbSelectAll";
            this.hpBeckRest.SetShowHelp(this.cbSelectAll, ((bool)(resources.GetObject("cbSelectAll.ShowHelp"))));
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // cbDropFirms
            // 
            resources.ApplyResources(this.cbDropFirms, "cbDropFirms");
            this.cbDropFirms.Name = "cbDropFirms";
            this.hpBeckRest.SetShowHelp(this.cbDropFirms, ((bool)(resources.GetObject("cbDropFirms.ShowHelp"))));
            // 
            // lwFirms
            //
            resources.ApplyResources(this.lwFirms, "lwFirms");
            this.lwFirms.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lwFirms.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lwFirms.MainColumn.Text = resources.GetString("lwFirms.MainColumn.Text");
            this.lwFirms.Name = "lwFirms";
            this.hpBeckRest.SetShowHelp(this.lwFirms, ((bool)(resources.GetObject("lwFirms.ShowHelp"))));
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            resources.ApplyResources(ultraListViewSubItemColumn1, "ultraListViewSubItemColumn1");
            ultraListViewSubItemColumn2.Key = "SubItemColumn 1";
            resources.ApplyResources(ultraListViewSubItemColumn2, "ultraListViewSubItemColumn2");
            this.lwFirms.SubItemColumns.AddRange(new UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.lwFirms.View = UltraListViewStyle.Details;
            this.lwFirms.ViewSettingsDetails.CheckBoxStyle = CheckBoxStyle.CheckBox;
            this.lwFirms.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.Header | Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems;
            this.lwFirms.ViewSettingsDetails.FullRowSelect = true;
            this.lwFirms.ViewSettingsList.CheckBoxStyle = CheckBoxStyle.CheckBox;
            this.lwFirms.ViewSettingsList.MultiColumn = false;
            this.lwFirms.ItemCheckStateChanged += new ItemCheckStateChangedEventHandler(this.lwFirms_ItemCheckStateChanged);
            this.lwFirms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lwFirms_KeyDown);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraLabel1.Appearance = appearance1;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Padding = new System.Drawing.Size(8, 0);
            this.hpBeckRest.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
            // 
            // hpBeckRest
            // 
            resources.ApplyResources(this.hpBeckRest, "hpBeckRest");
            // 
            // UCBackRestMode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lwFirms);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCBackRestMode";
            this.hpBeckRest.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDropFirms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lwFirms)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region ISheetSinkProvider Members

        /// <summary>
        /// Gives the wizard frame the page that Back returns to.
        /// </summary>
        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return _PreviousSheet; }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Drops the links to the wizard pages and org; the controls themselves are freed by
        /// Dispose.
        /// </summary>
        public void ReleaseResource()
        {
            _PreviousSheet = null;
            _ParentForm = null;
            _OrgInstance = null;
        }

        #endregion

        /// <summary>
        /// Copies select-all to every item, and each change fires lwFirms_ItemCheckStateChanged,
        /// which updates Next.
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_lockcheck)
                return;
            foreach (UltraListViewItem item in lwFirms.Items)
            {
                item.CheckState = (cbSelectAll.Checked ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Frees the designer's component container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
