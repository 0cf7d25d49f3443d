/*
 * Hosts a log-journal tab with two child views, a journal grid and a settings panel, stacked in
 * one panel and switched from a list on the left. Run reuses the main window's existing instance
 * or creates and links a new one, then activates it. The constructor builds the layout and colours
 * it, then Init creates both child views, tags the list items with them, and applies access rights
 * and menu state. The journal grid's filter state is copied into fields when the tab changes or
 * the menu state updates, and is saved to per-user config when the tab closes. UpdateMenu
 * recomputes the shared main-window tools from whichever list item is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.Adm
{
    public class UCLogs : UserControl, ITabUserControl, ITabUserControl4, ITabUserControl2
    {
        private readonly BindingSource _bs;
        private UCAdmJuornalLogs _ucJournalLog;
        private UCLogsSetting _LogsSetting;

        /// <summary>
        /// Handed to the settings view; most menu lookups elsewhere go through Globals.MainWindow
        /// instead.
        /// </summary>
        private ZvitClientInterface.IMainWindow _MainWindow;
        private const string BT_FON = "btnFilterOn";
        private const string BT_FOFF = "btnFilterOff";

        /// <summary>
        /// Mirrors whether the journal grid's filter row exists and is visible; filter_on_Execute
        /// relies on it to avoid switching the grid filter on twice.
        /// </summary>
        private bool _FilterEnabled = false;
        /// <summary>
        /// Holds the grid's XML filter config captured by TabChanging while the filter is on, and
        /// null otherwise.
        /// </summary>
        private string _FilterConfig = null;

        /// <summary>
        /// Keys within the user-config dictionary stored under this type's name ("UCLogs").
        /// </summary>
        private const string SETK_FILTER_ENABLED = "filter-enabled";
        private const string SETK_FILTER_CFG = "filter_configure";

        private System.ComponentModel.IContainer components = null;
        private UltraListView uLViewItems;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel3;
        private ZvitColorLabel ultraLabel1;
        private ZvitColorPanel zvitClrPnlLeft;
        private System.Windows.Forms.Panel panel1;
        private ZvitColorLabel zvitColorLabel1;

        /// <summary>
        /// InitializeComponent has to run before the colour setup and Init, because both touch the
        /// designer-created controls.
        /// </summary>
        public UCLogs(ZvitClientInterface.IMainWindow w)
        {
            _MainWindow = w;
            _bs = new BindingSource();
            this.InitializeComponent();

            zvitClrPnlLeft.Width = Globals.MainWindow.GetLeftPartWidth();
            Color PartColor = Globals.MainWindow.GetSubSysColor(SubSystems.SYS_ADM_LOG);
            zvitClrPnlLeft.BackColor = PartColor;
            ultraLabel1.Appearance.BackColor = PartColor;
            zvitColorLabel1.Appearance.BackColor = PartColor;
            this.Init();
        }

        /// <summary>
        /// Returns the fixed Caption; any value assigned is discarded.
        /// </summary>
        public string CustomCaption
        {
            get
            {
                return this.Caption;
            }

            set
            {
            }
        }

        /// <summary>
        /// view_ok is true only when the list has items and the active item's key is "JORNAL".
        /// Export-to-result is always shown and enabled, import is hidden, and Excel export and
        /// print depend on view_ok.
        /// </summary>
        public void UpdateMenu()
        {
            // Offers the filter-on operation only while the filter is off, and the filter-off
            // operation only while it is on.
            GridController.SetActiveFilterOperation(!this._FilterEnabled, this._FilterEnabled);

            bool view_ok = (this.uLViewItems != null && this.uLViewItems.Items.Count > 0 && this.uLViewItems.ActiveItem.Key == "JORNAL");

            // -- Экспорт --
            ToolBase tool = Globals.MainWindow.GetMenuItemByName("exportRst");
            if (tool != null)
            {
                tool.SharedProps.Enabled = tool.SharedProps.Visible = true;
            }

            ButtonTool button_tool = Globals.MainWindow.GetButtonToolByName("exportExcel");
            if (button_tool != null)
            {
                button_tool.SharedProps.Visible = true;
                button_tool.SharedProps.Enabled = view_ok;
            }
            button_tool = Globals.MainWindow.GetButtonToolByName("import");
            if (button_tool != null)
            {
                button_tool.SharedProps.Visible = false;
            }

            // -- Печать  --
            button_tool = Globals.MainWindow.GetButtonToolByName("print");
            if (button_tool != null)
            {
                button_tool.SharedProps.Enabled = button_tool.SharedProps.Visible = view_ok;
            }
        }

        /// <summary>
        /// Snapshots the filter state before the user leaves the tab. It always returns true, so
        /// switching tabs is never blocked.
        /// </summary>
        public bool TabChanging()
        {
            this._FilterEnabled = (this._ucJournalLog._gridCtrl.Grid.Rows.FilterRow != null && !this._ucJournalLog._gridCtrl.Grid.Rows.FilterRow.Hidden);

            if (this._FilterEnabled)
            {
                this._FilterConfig = this._ucJournalLog._gridCtrl.GetXMLFilterConfig();
            }
            else
            {
                this._FilterConfig = null;
            }
            return true;
        }

        /// <summary>
        /// Keeps one instance per main window: the first UCLogs found among the open tabs is
        /// reused, and a new one is created and linked only if none exists.
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow w)
        {
            UserControl uc = null;
            foreach (UserControl c in w.TabUserControls)
            {
                if (c is UCLogs)
                {
                    uc = (UserControl)c;
                    break;
                }
            }
            if (uc == null)
            {
                uc = new UCLogs(w);
                w.LinkControl(uc);
            }
            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.SYS_ADM_LOG, uc);
        }

        /// <summary>
        /// Both child views fill panel1, and the journal is brought to front last, so it starts on
        /// top. The item Tags let uLViewItems_ItemActivated map a list item to its view. The views
        /// must exist before SetAccessParam, which calls into _LogsSetting.
        /// </summary>
        private void Init()
        {
            _LogsSetting = new UCLogsSetting(_MainWindow);
            _LogsSetting.Size = panel1.ClientSize;
            _LogsSetting.Parent = panel1;
            _LogsSetting.Dock = DockStyle.Fill;
            _LogsSetting.BringToFront();
            this.uLViewItems.Items["SETTING"].Tag = _LogsSetting;


            _ucJournalLog = new UCAdmJuornalLogs();
            _ucJournalLog.Size = panel1.ClientSize;
            _ucJournalLog.Parent = panel1;
            _ucJournalLog.Dock = DockStyle.Fill;
            _ucJournalLog.BringToFront();
            this.uLViewItems.Items["JORNAL"].Tag = _ucJournalLog;

            this.LoadConfig();

            this.SetAccessParam();
            this.UpdateMenuStatus();
        }
        /// <summary>
        /// Printing and Excel export are passed to the journal only while its list item is
        /// selected; otherwise the command does nothing.
        /// </summary>
        private void print_Execute(ToolBase tool)
        {
            if (this.uLViewItems.Items["JORNAL"].IsSelected)
            {
                this._ucJournalLog.print_Execute(tool);
            }
        }

        private void exportExcel_Execute(ToolBase tool)
        {
            if (this.uLViewItems.Items["JORNAL"].IsSelected)
            {
                this._ucJournalLog.exportExcel_Execute(tool);
            }
        }


        private Dictionary<string, string> GetCfg()
        {
            return UserConfig.GetConfig(this.GetType().Name);
        }

        private void LoadConfig()
        {
        }
        /// <summary>
        /// Writes "True" or "False" for the filter row's visibility. The filter XML is stored as
        /// its UTF-8 bytes in Base64, so markup characters never appear in the stored value.
        /// </summary>
        private void SaveConfig()
        {
            Dictionary<string, string> config = this.GetCfg();

            // -- ФИЛЬТР на таблице документов --
            UserConfig.SetParam(config, UCLogs.SETK_FILTER_ENABLED, this._ucJournalLog._gridCtrl.Grid.Rows.FilterRow != null && !this._ucJournalLog._gridCtrl.Grid.Rows.FilterRow.Hidden ? "True" : "False");
            UserConfig.SetParam(config, UCLogs.SETK_FILTER_CFG, System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(this._ucJournalLog._gridCtrl.GetXMLFilterConfig())));

            UserConfig.SaveConfig(this.GetType().Name, config);
        }

        /// <summary>
        /// Items without a Tag are ignored. Opening the journal first saves pending settings and
        /// then refreshes the journal, so the refresh runs after the save. The "find" tool is
        /// enabled only when Find_Activating returns true, and the menu is recomputed for either
        /// view.
        /// </summary>
        private void uLViewItems_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                UserControl uc_p = (UserControl)e.Item.Tag;
                if (uc_p == _LogsSetting)
                {
                    _LogsSetting.BringToFront();
                    _LogsSetting.Show();
                }
                else if (uc_p == _ucJournalLog)
                {
                    _LogsSetting.SaveChange();
                    _ucJournalLog.RefreshView();
                    _ucJournalLog.BringToFront();
                    _ucJournalLog.Show();
                    if (_ucJournalLog.Find_Activating())
                        Globals.MainWindow.GetMenuItemByName("find").SharedProps.Enabled = true;
                }
                this.UpdateMenu();
            }
        }


        public void save_Execute(ToolBase tool)
        {
            _LogsSetting.SaveChange();
        }
        /// <summary>
        /// The grid's FilterOn runs only when the flag says the filter is off, but the journal's
        /// FilterEnable runs on every call.
        /// </summary>
        public void filter_on_Execute(ToolBase tool)
        {
            if (!this._FilterEnabled)
            {
                this._ucJournalLog._gridCtrl.FilterOn();
            }
            this._ucJournalLog.FilterEnable();
            this._FilterEnabled = true;
        }
        /// <summary>
        /// Clears the captured filter config together with the flag, so the two fields stay
        /// consistent.
        /// </summary>
        public void filter_off_Execute(ToolBase tool)
        {
            this._ucJournalLog._gridCtrl.FilterOff();
            this._ucJournalLog.FilterDisable();
            this._FilterEnabled = false;
            this._FilterConfig = null;
        }
        private void find_Execute(ToolBase tool)
        {
            this._ucJournalLog._gridCtrl.Search();
        }
        private void find_next_Execute(ToolBase tool)
        {
            this._ucJournalLog._gridCtrl.SearchNext();
        }
        /// <summary>
        /// Saves the filter config and the pending settings changes, then always allows the close.
        /// </summary>
        public bool CloseQuery()
        {
            this.SaveConfig();
            _LogsSetting.SaveChange();
            return true;
        }
        /// <summary>
        /// Does not reload journal data; refresh_Execute does that when the journal item is
        /// selected.
        /// </summary>
        public void RefreshView()
        {
            this.LoadConfig();
            this.UpdateMenuStatus();
        }
        private void refresh_Execute(ToolBase tool)
        {
            if (this.uLViewItems.Items["JORNAL"].IsSelected)
            {
                this._ucJournalLog.RefreshView();
            }
        }
        /// <summary>
        /// "save" is enabled only for users with change rights on the log subsystem. _FilterEnabled
        /// is then resynced from the grid's filter row.
        /// </summary>
        private void UpdateMenuStatus()
        {
            ToolBase tool = Globals.MainWindow.GetMenuItemByName("save");
            if (tool != null)
            {
                tool.SharedProps.Enabled = SubSystemAccess.IsAccess(SubSystems.SYS_ADM_LOG, SettingsType.AccessSettingsType_Change, false);
            }
            this._FilterEnabled = (this._ucJournalLog._gridCtrl.Grid.Rows.FilterRow != null && !this._ucJournalLog._gridCtrl.Grid.Rows.FilterRow.Hidden);
        }
        public string Caption
        {
            get
            {
                return "Журнал подій";
            }
            set
            {
            }
        }

        /// <summary>
        /// The journal item is always selected and made active. Users without the access right lose
        /// the settings item, and users without the change right get read-only settings controls.
        /// </summary>
        private void SetAccessParam()
        {
            UltraListViewItem viewItem = null;
            if (SubSystemAccess.IsAccess(SubSystems.SYS_ADM_LOG, SettingsType.AccessSettingsType_Access, false))
            {
                viewItem = uLViewItems.Items["JORNAL"];
                this.uLViewItems.SelectedItems.Add(viewItem);
                this.uLViewItems.ActiveItem = viewItem;
            }
            else
            {
                viewItem = uLViewItems.Items["SETTING"];
                viewItem.Visible = false;
                viewItem = uLViewItems.Items["JORNAL"];
                this.uLViewItems.SelectedItems.Add(viewItem);
                this.uLViewItems.ActiveItem = viewItem;
            }
            if (!SubSystemAccess.IsAccess(SubSystems.SYS_ADM_LOG, SettingsType.AccessSettingsType_Change, false))
            {
                _LogsSetting.SetReadOnlyControls(true);
            }
        }

        /// <summary>
        /// Disposes the designer container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a left coloured panel, holding a title and a single-select list with the keys
        /// "JORNAL" and "SETTING", beside panel1, which hosts the child views below a 6-pixel top
        /// strip.
        /// </summary>
        private void InitializeComponent()
        {
            UltraListViewItem ultraListViewItem1 = new UltraListViewItem("Журнал", null, null);
            UltraListViewItem ultraListViewItem2 = new UltraListViewItem("Параметри", null, null);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.uLViewItems = new UltraListView();
            this.ultraLabel1 = new ZvitColorLabel();
            this.ultraPanel2 = new UltraPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitColorLabel1 = new ZvitColorLabel();
            this.ultraPanel3 = new UltraPanel();
            this.zvitClrPnlLeft = new ZvitColorPanel();
            ((System.ComponentModel.ISupportInitialize)(this.uLViewItems)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.zvitClrPnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // uLViewItems
            // 
            this.uLViewItems.BorderStyle = UIElementBorderStyle.None;
            this.uLViewItems.Dock = DockStyle.Fill;
            this.uLViewItems.ImageTransparentColor = Color.White;
            ultraListViewItem1.Key = "JORNAL";
            ultraListViewItem2.Key = "SETTING";
            this.uLViewItems.Items.AddRange(new UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2});
            this.uLViewItems.ItemSettings.DefaultImage = EvreTix.Properties.Resources.empty16x16;
            this.uLViewItems.ItemSettings.HideSelection = false;
            this.uLViewItems.ItemSettings.SelectionType = SelectionType.Single;
            this.uLViewItems.Location = new Point(6, 28);
            this.uLViewItems.Name = "uLViewItems";
            this.uLViewItems.Size = new Size(205, 504);
            this.uLViewItems.TabIndex = 15;
            this.uLViewItems.Text = "ultraListView1";
            this.uLViewItems.View = UltraListViewStyle.List;
            this.uLViewItems.ViewSettingsList.ImageSize = new Size(16, 16);
            this.uLViewItems.ViewSettingsList.MultiColumn = false;
            this.uLViewItems.ItemActivated += new ItemActivatedEventHandler(this.uLViewItems_ItemActivated);
            // 
            // ultraLabel1
            // 
            appearance1.BackColor = SystemColors.ButtonFace;
            appearance1.BorderColor3DBase = SystemColors.Control;
            appearance1.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.BorderStyleOuter = UIElementBorderStyle.None;
            this.ultraLabel1.Dock = DockStyle.Top;
            this.ultraLabel1.Location = new Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(205, 22);
            this.ultraLabel1.TabIndex = 14;
            this.ultraLabel1.Text = "Журнал подій";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.BorderStyle = UIElementBorderStyle.None;
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.panel1);
            this.ultraPanel2.Dock = DockStyle.Fill;
            this.ultraPanel2.Location = new Point(217, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(635, 538);
            this.ultraPanel2.TabIndex = 18;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.zvitColorLabel1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(6, 0, 0, 0);
            this.panel1.Size = new Size(635, 538);
            this.panel1.TabIndex = 0;
            // 
            // zvitColorLabel1
            // 
            appearance2.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance2;
            this.zvitColorLabel1.Dock = DockStyle.Top;
            this.zvitColorLabel1.Location = new Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new Size(629, 6);
            this.zvitColorLabel1.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.ultraPanel2);
            this.ultraPanel3.ClientArea.Controls.Add(this.zvitClrPnlLeft);
            this.ultraPanel3.Dock = DockStyle.Fill;
            this.ultraPanel3.Location = new Point(0, 0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new Size(852, 538);
            this.ultraPanel3.TabIndex = 15;
            // 
            // zvitClrPnlLeft
            // 
            this.zvitClrPnlLeft.Controls.Add(this.uLViewItems);
            this.zvitClrPnlLeft.Controls.Add(this.ultraLabel1);
            this.zvitClrPnlLeft.Dock = DockStyle.Left;
            this.zvitClrPnlLeft.Location = new Point(0, 0);
            this.zvitClrPnlLeft.Name = "zvitClrPnlLeft";
            this.zvitClrPnlLeft.Padding = new Padding(6);
            this.zvitClrPnlLeft.Size = new Size(217, 538);
            this.zvitClrPnlLeft.TabIndex = 19;
            // 
            // UCLogs
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel3);
            this.Name = "UCLogs";
            this.Size = new Size(852, 538);
            ((System.ComponentModel.ISupportInitialize)(this.uLViewItems)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            this.zvitClrPnlLeft.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
