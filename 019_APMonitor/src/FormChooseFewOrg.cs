/*
 * A dialog that lists organisations in a checkbox grid and returns the CODE values of the rows the
 * user checks. Each constructor merges an organisation list into the bound dataset, sets up the
 * grid through GridController, and may restore earlier checks from per-user config. OK gathers the
 * checked codes into SelectedOrgs, refuses an empty choice, may save the checks, and closes with
 * DialogResult.OK. Toolbar clicks switch grid filtering, run a search or open help.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ZvitData;
using ZvitInterface;
using ZvitClientInterface;

namespace APMonitor
{
    using Utils = ZvitClientInterface.Utils;

    public class FormChooseFewOrg : ZvitClientInterface.FormZBase
    {
        private ZvitClientInterface.GridController _GridController;
        /// <summary>
        /// Config key for the saved checks, stored as "EDRPOU@DEPT" pairs joined by '|'.
        /// </summary>
        private const string SETK_ORGS = "orgs";
        private ZvitClientInterface.Utils _FilterUtils;
        /// <summary>
        /// Null until OK is clicked; after a click it holds the CODE of each checked row, in grid
        /// row order.
        /// </summary>
        private List<long> _SelectedOrgs;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel uLabel;
        private Infragistics.Win.Misc.UltraButton ubOK;
        private Infragistics.Win.Misc.UltraButton ubCancel;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugOrgs;
        private ZvitData.OrgDS orgDS;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolBar;
        private Infragistics.Win.Misc.UltraPanel FormChooseFewOrg_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormChooseFewOrg_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormChooseFewOrg_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormChooseFewOrg_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormChooseFewOrg_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel upBottom;
        /// <summary>
        /// When false, the form neither restores nor stores checks. Only the second constructor can
        /// set it false.
        /// </summary>
        private bool saveSettings = true;

        public FormChooseFewOrg()
        {
            this.InitializeComponent();
            this.CenterToScreen();
            // Administrators get the list from GetOrgListForLogin(); other users get a list
            // fetched by their user id.
            var orgDs = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)
                ? ObjHelper.GetOrg.GetOrgListForLogin()
                : ObjHelper.GetOrg.GetOrgListForLoginNewModule(Client.Globals.UserID);
            // Rows are merged into the designer-created dataset the grid is bound to. This must
            // come before LoadSettings, which walks the grid rows to restore checks.
            this.orgDS.OrgShortList.Merge(orgDs.OrgShortList);
            this._GridController = new GridController(this.ugOrgs);
            this._GridController.LoadView();
            // The form starts with filtering off, so the filter-off button is disabled until
            // filtering is switched on.
            this.FilterOffTool.SharedProps.Enabled = false;
            LoadSettings();
            this._FilterUtils = new Utils(this.ToolBar, "filterOn", "filterOff");
            // The CHECK column is set to sort descending in InitializeComponent, so re-sorting
            // after the checks are restored puts checked rows first.
            ugOrgs.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
        }

        /// <summary>
        /// Shows only the organisations for the given ids. With saveSettings false, earlier checks
        /// are neither loaded nor saved.
        /// </summary>
        public FormChooseFewOrg(List<Int64> idorg, bool saveSettings)
        {
            this.InitializeComponent();
            this.CenterToScreen();

            this.saveSettings = saveSettings;

            var orgDs = ObjHelper.GetOrg.GetOrgListForLogin(idorg);
            this.orgDS.OrgShortList.Merge(orgDs.OrgShortList);
            this._GridController = new GridController(this.ugOrgs);
            this._GridController.LoadView();
            this.FilterOffTool.SharedProps.Enabled = false;
            if (saveSettings)
            {
                LoadSettings();
            }

            this._FilterUtils = new Utils(this.ToolBar, "filterOn", "filterOff");
            ugOrgs.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
        }

        private Infragistics.Win.UltraWinToolbars.ToolBase FilterOnTool
        {
            get { return this.ToolBar.Tools["filterOn"]; }
        }

        private Infragistics.Win.UltraWinToolbars.ToolBase FilterOffTool
        {
            get { return this.ToolBar.Tools["filterOff"]; }
        }

        /// <summary>
        /// Shows the label at the top and moves the undocked grid below it. The form grows by label
        /// height plus 5, so 15 + 5 = 20 pixels per call.
        /// </summary>
        public void setExplain(string text)
        {
            this.uLabel.Text = text;
            this.uLabel.Location = new Point(0, 0);
            this.uLabel.Size = new Size(500, 15);
            this.uLabel.Visible = true;
            this.ugOrgs.Dock = DockStyle.None;
            this.ugOrgs.Location = new Point(0, uLabel.Height + 5);
            this.Height = this.Height + this.uLabel.Height + 5;
        }

        public void setCaption(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// name must be an existing tool key: "filterOn", "filterOff", "find" or "help".
        /// </summary>
        public void hideToolBarItem(string name)
        {
            this.ToolBar.Tools[name].SharedProps.Visible = false;
        }

        private void ubOK_Click(object sender, EventArgs e)
        {
            this._SelectedOrgs = new List<long>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugOrgs.Rows)
            {
                if (Convert.ToBoolean(row.Cells["CHECK"].Value))
                {
                    this._SelectedOrgs.Add(Convert.ToInt64(row.Cells["CODE"].Value));
                }
            }

            // With nothing checked, a message is shown and the form stays open. DialogResult is
            // not set and SelectedOrgs is an empty list.
            if (this._SelectedOrgs.Count == 0)
            {
                MsgBox.Show("Не відмічено жодної установи", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (saveSettings)
            {
                this.SaveSettings();
            }
            
            // Setting DialogResult closes a dialog shown with ShowDialog; the caller then reads
            // SelectedOrgs.
            this.DialogResult = DialogResult.OK;
        }


        public List<long> SelectedOrgs
        {
            get { return this._SelectedOrgs; }
        }

        /// <summary>
        /// Checks come back by EDRPOU and DEPT, not by CODE. For example, a saved "111@0|222@1"
        /// gives the keys "111@0" and "222@1", and each row whose EDRPOU@DEPT matches one is
        /// checked. Rows that don't match keep the column default of false.
        /// </summary>
        private void LoadSettings()
        {
            var config = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            string orgsSetk;
            var fl = new Dictionary<string, bool>();
            if (config.TryGetValue(SETK_ORGS, out orgsSetk))
            {
                foreach (var flt in orgsSetk.Split(new[] {'|'}, StringSplitOptions.RemoveEmptyEntries))
                {
                    fl[flt] = true;
                }
            }

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugOrgs.Rows)
            {
                if (fl.ContainsKey(string.Format("{0}@{1}", row.Cells["EDRPOU"].Value, row.Cells["DEPT"].Value)))
                {
                    row.Cells["CHECK"].Value = true;
                }
            }
        }

        /// <summary>
        /// Writes the same '|'-joined "EDRPOU@DEPT" format that LoadSettings reads. The dictionary
        /// passed to SaveConfig holds only this one key.
        /// </summary>
        private void SaveSettings()
        {
            var config = new Dictionary<string, string>();
            var sb = new System.Text.StringBuilder();
            var first = true;
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.ugOrgs.Rows)
            {
                if (Convert.ToBoolean(row.Cells["CHECK"].Value))
                {
                    if (!first)
                    {
                        sb.Append('|');
                    }
                    else
                    {
                        first = false;
                    }

                    sb.AppendFormat("{0}@{1}", row.Cells["EDRPOU"].Value, row.Cells["DEPT"].Value);
                }
            }

            config[SETK_ORGS] = sb.ToString();
            ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, config);
        }

        /// <summary>
        /// Dispatches on the tool key; keys with no branch here do nothing.
        /// </summary>
        private void ToolBar_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (e.Tool.Key == "filterOn")
            {
                _GridController.FilterOn();
                // Switching filtering on or off calls SwitchPanelFilterButtons with its two flags
                // swapped.
                _FilterUtils.SwitchPanelFilterButtons(false, true);
            }
            else if (e.Tool.Key == "filterOff")
            {
                _GridController.FilterOff();
                _FilterUtils.SwitchPanelFilterButtons(true, false);
            }
            else if (e.Tool.Key == "find")
            {
                _GridController.Search();
            }
            else if (e.Tool.Key == "help")
            {
                // Opens AP.chm from the "help" subfolder of the application base directory.
                Help.ShowHelp(null, Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help"), "AP.chm"), HelpNavigator.Topic);
            }
                
        }

        /// <summary>
        /// Cancelling this event blocks the toolbar list dropdown, so the user can't open the
        /// toolbar list.
        /// </summary>
        private void ToolBar_BeforeToolbarListDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ( components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. CHECK is a bool column, false by default, with a header checkbox
        /// kept in sync across the band. CODE, SHORTNAME and CHILDCOUNT are hidden, and the four
        /// toolbar tools are registered by key.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("OrgShortList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SHORTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHILDCOUNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK", 0, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mainToolBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("find");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOn");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOff");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("find");
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("help");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.uLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ubCancel = new Infragistics.Win.Misc.UltraButton();
            this.ugOrgs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.orgDS = new ZvitData.OrgDS();
            this.ToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.FormChooseFewOrg_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.upBottom = new Infragistics.Win.Misc.UltraPanel();
            this.ubOK = new Infragistics.Win.Misc.UltraButton();
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ugOrgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBar)).BeginInit();
            this.FormChooseFewOrg_Fill_Panel.ClientArea.SuspendLayout();
            this.FormChooseFewOrg_Fill_Panel.SuspendLayout();
            this.upBottom.ClientArea.SuspendLayout();
            this.upBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // uLabel
            // 
            this.uLabel.Location = new System.Drawing.Point(0, 0);
            this.uLabel.Name = "uLabel";
            this.uLabel.Size = new System.Drawing.Size(100, 23);
            this.uLabel.TabIndex = 0;
            this.uLabel.Visible = false;
            // 
            // ubOK
            // 
            this.ubOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubOK.Location = new System.Drawing.Point(348, 5);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 1;
            this.ubOK.Text = "OK";
            this.ubOK.Click += new System.EventHandler(this.ubOK_Click);
            // 
            // ubCancel
            // 
            this.ubCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(470, 5);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 2;
            this.ubCancel.Text = "Відміна";
            // 
            // ugOrgs
            // 
            this.ugOrgs.DataMember = "OrgShortList";
            this.ugOrgs.DataSource = this.orgDS;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugOrgs.DisplayLayout.Appearance = appearance17;
            this.ugOrgs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Width = 95;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn10.Header.Caption = "Назва";
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.Width = 243;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn11.Header.Caption = "Код філії";
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn12.Header.VisiblePosition = 5;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 6;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.DataType = typeof(bool);
            ultraGridColumn14.DefaultCellValue = false;
            ultraGridColumn14.Header.Caption = "";
            ultraGridColumn14.Header.CheckBoxSynchronization = Infragistics.Win.UltraWinGrid.HeaderCheckBoxSynchronization.Band;
            ultraGridColumn14.Header.CheckBoxVisibility = Infragistics.Win.UltraWinGrid.HeaderCheckBoxVisibility.Always;
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridBand.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
            this.ugOrgs.DisplayLayout.BandsSerializer.Add(ultraGridBand);
            this.ugOrgs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOrgs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOrgs.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOrgs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.ugOrgs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOrgs.DisplayLayout.GroupByBox.Hidden = true;
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOrgs.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            this.ugOrgs.DisplayLayout.MaxColScrollRegions = 1;
            this.ugOrgs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugOrgs.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugOrgs.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.ugOrgs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugOrgs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.ugOrgs.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugOrgs.DisplayLayout.Override.CellAppearance = appearance24;
            this.ugOrgs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugOrgs.DisplayLayout.Override.CellPadding = 0;
            appearance26.BackColor = System.Drawing.SystemColors.Control;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOrgs.DisplayLayout.Override.GroupByRowAppearance = appearance26;
            appearance25.TextHAlignAsString = "Left";
            this.ugOrgs.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.ugOrgs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance14.BackColor = System.Drawing.SystemColors.Window;
            appearance14.BorderColor = System.Drawing.Color.Silver;
            this.ugOrgs.DisplayLayout.Override.RowAppearance = appearance14;
            this.ugOrgs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugOrgs.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.ugOrgs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugOrgs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugOrgs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugOrgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugOrgs.Location = new System.Drawing.Point(0, 0);
            this.ugOrgs.Name = "ugOrgs";
            this.ugOrgs.Size = new System.Drawing.Size(545, 190);
            this.ugOrgs.TabIndex = 0;
            this.ugOrgs.Text = "ultraGrid1";
            // 
            // orgDS
            // 
            this.orgDS.DataSetName = "OrgDS";
            this.orgDS.Locale = new System.Globalization.CultureInfo("ru-RU");
            this.orgDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ToolBar
            // 
            this.ToolBar.DesignerFlags = 1;
            this.ToolBar.DockWithinContainer = this;
            this.ToolBar.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.ToolBar.LockToolbars = true;
            this.ToolBar.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            ultraToolbar1.Text = "mainToolBar";
            this.ToolBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance15.Image = global::APMonitor.Properties.Resources.filterOn;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            appearance16.Image = global::APMonitor.Properties.Resources.filterOff;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            appearance.Image = global::APMonitor.Properties.Resources.find;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance;
            buttonTool15.SharedPropsInternal.Caption = "пошук";
            buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance1.Image = global::APMonitor.Properties.Resources.help;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
            buttonTool16.SharedPropsInternal.Caption = "Виклик довідки";
            this.ToolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16});
            this.ToolBar.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ToolBar_BeforeToolbarListDropdown);
            this.ToolBar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolBar_ToolClick);
            // 
            // FormChooseFewOrg_Fill_Panel
            // 
            // 
            // FormChooseFewOrg_Fill_Panel.ClientArea
            // 
            this.FormChooseFewOrg_Fill_Panel.ClientArea.Controls.Add(this.uLabel);
            this.FormChooseFewOrg_Fill_Panel.ClientArea.Controls.Add(this.ugOrgs);
            this.FormChooseFewOrg_Fill_Panel.ClientArea.Controls.Add(this.upBottom);
            this.FormChooseFewOrg_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormChooseFewOrg_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormChooseFewOrg_Fill_Panel.Location = new System.Drawing.Point(5, 57);
            this.FormChooseFewOrg_Fill_Panel.Name = "FormChooseFewOrg_Fill_Panel";
            this.FormChooseFewOrg_Fill_Panel.Size = new System.Drawing.Size(545, 221);
            this.FormChooseFewOrg_Fill_Panel.TabIndex = 0;
            // 
            // upBottom
            // 
            this.upBottom.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upBottom.ClientArea
            // 
            this.upBottom.ClientArea.Controls.Add(this.ubOK);
            this.upBottom.ClientArea.Controls.Add(this.ubCancel);
            this.upBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upBottom.Location = new System.Drawing.Point(0, 190);
            this.upBottom.Name = "upBottom";
            this.upBottom.Size = new System.Drawing.Size(545, 31);
            this.upBottom.TabIndex = 3;
            // 
            // _FormChooseFewOrg_Toolbars_Dock_Area_Left
            // 
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(5, 57);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.Name = "_FormChooseFewOrg_Toolbars_Dock_Area_Left";
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 221);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolBar;
            // 
            // _FormChooseFewOrg_Toolbars_Dock_Area_Right
            // 
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(550, 57);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.Name = "_FormChooseFewOrg_Toolbars_Dock_Area_Right";
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 221);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolBar;
            // 
            // _FormChooseFewOrg_Toolbars_Dock_Area_Top
            // 
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(5, 5);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.Name = "_FormChooseFewOrg_Toolbars_Dock_Area_Top";
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(545, 52);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolBar;
            // 
            // _FormChooseFewOrg_Toolbars_Dock_Area_Bottom
            // 
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(5, 278);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.Name = "_FormChooseFewOrg_Toolbars_Dock_Area_Bottom";
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(545, 0);
            this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolBar;
            // 
            // FormChooseFewOrg
            // 
            this.AcceptButton = this.ubOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(555, 283);
            this.Controls.Add(this.FormChooseFewOrg_Fill_Panel);
            this.Controls.Add(this._FormChooseFewOrg_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormChooseFewOrg_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormChooseFewOrg_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormChooseFewOrg_Toolbars_Dock_Area_Top);
            this.Name = "FormChooseFewOrg";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Вибір установи";
            ((System.ComponentModel.ISupportInitialize)(this.ugOrgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orgDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBar)).EndInit();
            this.FormChooseFewOrg_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormChooseFewOrg_Fill_Panel.ResumeLayout(false);
            this.upBottom.ClientArea.ResumeLayout(false);
            this.upBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
