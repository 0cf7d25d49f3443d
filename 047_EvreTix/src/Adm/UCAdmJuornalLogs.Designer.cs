namespace EvreTix.Adm
{
    partial class UCAdmJuornalLogs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAdmJuornalLogs));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ultraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ubtnPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("ubtnPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool ubtnWord = new Infragistics.Win.UltraWinToolbars.ButtonTool("ubtnWord");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnExcel = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOn = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOff = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnRefresh = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnRefresh");
            Infragistics.Win.UltraWinToolbars.ButtonTool ubtnPrint1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ubtnPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOn1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnFilterOff1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool ubtnWord1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ubtnWord");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnExcel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnExcel");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnRefresh1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnRefresh");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ugJournalLogs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ucFilterPeriods = new EvreTix.Filters.UCFilterPeriods();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.utManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugJournalLogs)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _UCAdmJuornalLogs_Toolbars_Dock_Area_Left
            // 
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left, "_UCAdmJuornalLogs_Toolbars_Dock_Area_Left");
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left.Name = "_UCAdmJuornalLogs_Toolbars_Dock_Area_Left";
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left.ToolbarsManager = this.utManager;
            // 
            // utManager
            // 
            this.utManager.DesignerFlags = 1;
            this.utManager.DockWithinContainer = this;
            this.utManager.LockToolbars = true;
            this.utManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utManager.SettingsKey = "UCAdmJuornalLogs.utManager";
            this.utManager.ShowFullMenusDelay = 500;
            this.utManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ubtnPrint,
            ubtnWord,
            btnExcel,
            btnFilterOn,
            btnFilterOff,
            btnRefresh});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.utManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            ubtnPrint1.SharedPropsInternal.Caption = resources.GetString("resource.Caption");
            btnFilterOn1.SharedPropsInternal.Caption = resources.GetString("resource.Caption1");
            btnFilterOff1.SharedPropsInternal.Caption = resources.GetString("resource.Caption2");
            ubtnWord1.SharedPropsInternal.Caption = resources.GetString("resource.Caption3");
            btnExcel1.SharedPropsInternal.Caption = resources.GetString("resource.Caption4");
            btnRefresh1.SharedPropsInternal.Caption = resources.GetString("resource.Caption5");
            this.utManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ubtnPrint1,
            btnFilterOn1,
            btnFilterOff1,
            ubtnWord1,
            btnExcel1,
            btnRefresh1});
            this.utManager.Visible = false;
            this.utManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utManager_ToolClick);
            // 
            // _UCAdmJuornalLogs_Toolbars_Dock_Area_Right
            // 
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right, "_UCAdmJuornalLogs_Toolbars_Dock_Area_Right");
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right.Name = "_UCAdmJuornalLogs_Toolbars_Dock_Area_Right";
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right.ToolbarsManager = this.utManager;
            // 
            // _UCAdmJuornalLogs_Toolbars_Dock_Area_Top
            // 
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top, "_UCAdmJuornalLogs_Toolbars_Dock_Area_Top");
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top.Name = "_UCAdmJuornalLogs_Toolbars_Dock_Area_Top";
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top.ToolbarsManager = this.utManager;
            // 
            // _UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom
            // 
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom, "_UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom");
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom.Name = "_UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom";
            this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utManager;
            // 
            // ugJournalLogs
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugJournalLogs.DisplayLayout.Appearance = appearance1;
            this.ugJournalLogs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugJournalLogs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugJournalLogs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugJournalLogs.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugJournalLogs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugJournalLogs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugJournalLogs.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugJournalLogs.DisplayLayout.MaxColScrollRegions = 1;
            this.ugJournalLogs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugJournalLogs.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugJournalLogs.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugJournalLogs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugJournalLogs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugJournalLogs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugJournalLogs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugJournalLogs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugJournalLogs.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugJournalLogs.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugJournalLogs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugJournalLogs.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugJournalLogs.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            resources.ApplyResources(appearance10, "appearance10");
            this.ugJournalLogs.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugJournalLogs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugJournalLogs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugJournalLogs.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugJournalLogs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugJournalLogs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugJournalLogs.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugJournalLogs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugJournalLogs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugJournalLogs, "ugJournalLogs");
            this.ugJournalLogs.Name = "ugJournalLogs";
            this.ugJournalLogs.BeforeRowFilterChanged += new Infragistics.Win.UltraWinGrid.BeforeRowFilterChangedEventHandler(this.ugJournalLogs_BeforeRowFilterChanged);
            this.ugJournalLogs.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.ugJournalLogs_AfterRowFilterChanged);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ucFilterPeriods);
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // ucFilterPeriods
            // 
            resources.ApplyResources(this.ucFilterPeriods, "ucFilterPeriods");
            this.ucFilterPeriods.Name = "ucFilterPeriods";
            this.ucFilterPeriods.NoSaveConfig = true;
            this.ucFilterPeriods.OnFilterPeriodsFieldValueChanged += new EvreTix.Filters.OnFilterPeriodsFieldValueChanged(this.ucFilterPeriods1_OnFilterPeriodsFieldValueChanged);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ugJournalLogs);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // UCAdmJuornalLogs
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCAdmJuornalLogs_Toolbars_Dock_Area_Top);
            this.Name = "UCAdmJuornalLogs";
            this.Load += new System.EventHandler(this.UCAdmJuornalLogs_Load);
            this.Leave += new System.EventHandler(this.UCAdmJuornalLogs_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.utManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugJournalLogs)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAdmJuornalLogs_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAdmJuornalLogs_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAdmJuornalLogs_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCAdmJuornalLogs_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugJournalLogs;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private EvreTix.Filters.UCFilterPeriods ucFilterPeriods;
    }
}
