namespace APMonitor
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarMain = new Infragistics.Win.UltraWinToolbars.UltraToolbar("main");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarStart = new Infragistics.Win.UltraWinToolbars.ButtonTool("start");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarStop = new Infragistics.Win.UltraWinToolbars.ButtonTool("stop");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolbarStopPopupMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("stopPopupMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("clear");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarFilterOn = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarFilterOff = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarFind = new Infragistics.Win.UltraWinToolbars.ButtonTool("find");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarSettings = new Infragistics.Win.UltraWinToolbars.ButtonTool("settings");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("help");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStart = new Infragistics.Win.UltraWinToolbars.ButtonTool("start");
            Infragistics.Win.Appearance appearanceStart = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStopAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("stopAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.Appearance appearanceAdd = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonClear = new Infragistics.Win.UltraWinToolbars.ButtonTool("clear");
            Infragistics.Win.Appearance appearanceClearLarge = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceClearSmall = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonFilterOn = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOn");
            Infragistics.Win.Appearance appearanceFilterOn = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonFilterOff = new Infragistics.Win.UltraWinToolbars.ButtonTool("filterOff");
            Infragistics.Win.Appearance appearanceFilterOff = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonA = new Infragistics.Win.UltraWinToolbars.ButtonTool("a");
            Infragistics.Win.Appearance appearanceA = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonSettings = new Infragistics.Win.UltraWinToolbars.ButtonTool("settings");
            Infragistics.Win.Appearance appearanceSettings = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonFind = new Infragistics.Win.UltraWinToolbars.ButtonTool("find");
            Infragistics.Win.Appearance appearanceFind = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool("help");
            Infragistics.Win.Appearance appearanceHelp = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.Appearance appearanceExport = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupStopMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("stopPopupMenu");
            Infragistics.Win.Appearance appearanceStopMenu = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool popupStopCur = new Infragistics.Win.UltraWinToolbars.ButtonTool("stopCur");
            Infragistics.Win.UltraWinToolbars.ButtonTool popupStopAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("stopAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStopCur = new Infragistics.Win.UltraWinToolbars.ButtonTool("stopCur");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonStop = new Infragistics.Win.UltraWinToolbars.ButtonTool("stop");
            Infragistics.Win.Appearance appearanceStop = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceTabs = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusPanelSpacer = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusPanelProgress = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearanceProgress = new Infragistics.Win.Appearance();
            this.ToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.FormMain_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.utcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.StatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this._FormMain_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormMain_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormMain_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormMain_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ToolBar)).BeginInit();
            this.FormMain_Fill_Panel.ClientArea.SuspendLayout();
            this.FormMain_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcMain)).BeginInit();
            this.utcMain.SuspendLayout();
            this.ultraTabSharedControlsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolBar
            // 
            this.ToolBar.DesignerFlags = 1;
            this.ToolBar.DockWithinContainer = this;
            this.ToolBar.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ToolBar.LockToolbars = true;
            this.ToolBar.ShowFullMenusDelay = 500;
            this.ToolBar.ShowQuickCustomizeButton = false;
            toolbarMain.DockedColumn = 0;
            toolbarMain.DockedRow = 0;
            toolbarMain.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolbarAdd,
            toolbarStart,
            toolbarStop,
            toolbarStopPopupMenu,
            toolbarClear,
            toolbarFilterOn,
            toolbarFilterOff,
            toolbarFind,
            toolbarExport,
            toolbarSettings,
            toolbarHelp});
            toolbarMain.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            toolbarMain.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            toolbarMain.Settings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            toolbarMain.ShowInToolbarList = false;
            toolbarMain.Text = "main";
            this.ToolBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbarMain});
            appearanceStart.Image = global::APMonitor.Properties.Resources.itemStart;
            buttonStart.SharedPropsInternal.AppearancesSmall.Appearance = appearanceStart;
            buttonStart.SharedPropsInternal.Caption = "Старт";
            buttonStopAll.SharedPropsInternal.Caption = "Всі підприємства";
            appearanceAdd.Image = global::APMonitor.Properties.Resources.addOrg;
            buttonAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearanceAdd;
            buttonAdd.SharedPropsInternal.Caption = "Додати установу";
            appearanceClearLarge.Image = global::APMonitor.Properties.Resources.erase_norm;
            buttonClear.SharedPropsInternal.AppearancesLarge.Appearance = appearanceClearLarge;
            appearanceClearSmall.Image = global::APMonitor.Properties.Resources.erase_norm;
            buttonClear.SharedPropsInternal.AppearancesSmall.Appearance = appearanceClearSmall;
            buttonClear.SharedPropsInternal.Caption = "Очистити журнал";
            appearanceFilterOn.Image = global::APMonitor.Properties.Resources.filterOn;
            buttonFilterOn.SharedPropsInternal.AppearancesSmall.Appearance = appearanceFilterOn;
            buttonFilterOn.SharedPropsInternal.Caption = "Увімкнути фільтр";
            appearanceFilterOff.Image = global::APMonitor.Properties.Resources.filterOff;
            buttonFilterOff.SharedPropsInternal.AppearancesSmall.Appearance = appearanceFilterOff;
            buttonFilterOff.SharedPropsInternal.Caption = "Вимкнути фільтр";
            appearanceA.Image = global::APMonitor.Properties.Resources.addOrg;
            buttonA.SharedPropsInternal.AppearancesSmall.Appearance = appearanceA;
            appearanceSettings.Image = global::APMonitor.Properties.Resources.settings;
            buttonSettings.SharedPropsInternal.AppearancesSmall.Appearance = appearanceSettings;
            buttonSettings.SharedPropsInternal.Caption = "Параметри системи";
            appearanceFind.Image = resources.GetObject("appearance11.Image");
            buttonFind.SharedPropsInternal.AppearancesSmall.Appearance = appearanceFind;
            buttonFind.SharedPropsInternal.Caption = "Пошук";
            appearanceHelp.Image = global::APMonitor.Properties.Resources.help;
            buttonHelp.SharedPropsInternal.AppearancesSmall.Appearance = appearanceHelp;
            buttonHelp.SharedPropsInternal.Caption = "Виклик довідки";
            buttonHelp.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F1;
            appearanceExport.Image = global::APMonitor.Properties.Resources.export;
            buttonExport.SharedPropsInternal.AppearancesSmall.Appearance = appearanceExport;
            buttonExport.SharedPropsInternal.Caption = "Експорт журналу";
            appearanceStopMenu.Image = global::APMonitor.Properties.Resources.itemStop;
            popupStopMenu.SharedPropsInternal.AppearancesSmall.Appearance = appearanceStopMenu;
            popupStopMenu.SharedPropsInternal.Caption = "Стоп";
            popupStopMenu.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popupStopMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupStopCur,
            popupStopAll});
            buttonStopCur.SharedPropsInternal.Caption = "Поточне підприємство";
            appearanceStop.Image = global::APMonitor.Properties.Resources.itemStop;
            buttonStop.SharedPropsInternal.AppearancesSmall.Appearance = appearanceStop;
            buttonStop.SharedPropsInternal.Caption = "Стоп";
            this.ToolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonStart,
            buttonStopAll,
            buttonAdd,
            buttonClear,
            buttonFilterOn,
            buttonFilterOff,
            buttonA,
            buttonSettings,
            buttonFind,
            buttonHelp,
            buttonExport,
            popupStopMenu,
            buttonStopCur,
            buttonStop});
            this.ToolBar.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ToolBar_BeforeToolbarListDropdown);
            this.ToolBar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolBar_ToolClick);
            // 
            // FormMain_Fill_Panel
            // 
            // 
            // FormMain_Fill_Panel.ClientArea
            // 
            this.FormMain_Fill_Panel.ClientArea.Controls.Add(this.utcMain);
            this.FormMain_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormMain_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormMain_Fill_Panel.Location = new System.Drawing.Point(0, 68);
            this.FormMain_Fill_Panel.Name = "FormMain_Fill_Panel";
            this.FormMain_Fill_Panel.Size = new System.Drawing.Size(1079, 546);
            this.FormMain_Fill_Panel.TabIndex = 0;
            // 
            // utcMain
            // 
            appearanceTabs.BackColor = System.Drawing.Color.Transparent;
            this.utcMain.Appearance = appearanceTabs;
            this.utcMain.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Tab;
            this.utcMain.Controls.Add(this.ultraTabSharedControlsPage);
            this.utcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcMain.Location = new System.Drawing.Point(0, 0);
            this.utcMain.Name = "utcMain";
            this.utcMain.ScrollButtonTypes = ((Infragistics.Win.UltraWinTabs.ScrollButtonTypes)((Infragistics.Win.UltraWinTabs.ScrollButtonTypes.NextPrevious | Infragistics.Win.UltraWinTabs.ScrollButtonTypes.Thumb)));
            this.utcMain.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.StatusBar});
            this.utcMain.SharedControlsPage = this.ultraTabSharedControlsPage;
            this.utcMain.Size = new System.Drawing.Size(1079, 546);
            this.utcMain.TabCloseButtonAlignment = Infragistics.Win.UltraWinTabs.TabCloseButtonAlignment.AfterContent;
            this.utcMain.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Always;
            this.utcMain.TabIndex = 0;
            this.utcMain.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.utcMain_SelectedTabChanging);
            this.utcMain.TabClosing += new Infragistics.Win.UltraWinTabControl.TabClosingEventHandler(this.utcMain_TabClosing);
            this.utcMain.TabClosed += new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this.utcMain_TabClosed);
            // 
            // ultraTabSharedControlsPage
            // 
            this.ultraTabSharedControlsPage.Controls.Add(this.StatusBar);
            this.ultraTabSharedControlsPage.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage.Name = "ultraTabSharedControlsPage";
            this.ultraTabSharedControlsPage.Size = new System.Drawing.Size(1075, 523);
            // 
            // StatusBar
            // 
            this.StatusBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.StatusBar.Location = new System.Drawing.Point(0, 500);
            this.StatusBar.Name = "StatusBar";
            statusPanelSpacer.MinWidth = 100;
            statusPanelSpacer.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            appearanceProgress.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearanceProgress.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            statusPanelProgress.Appearance = appearanceProgress;
            statusPanelProgress.Key = "RcvProgress";
            statusPanelProgress.MinWidth = 300;
            statusPanelProgress.ProgressBarInfo.Style = Infragistics.Win.UltraWinProgressBar.ProgressBarStyle.Continuous;
            statusPanelProgress.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Progress;
            statusPanelProgress.Width = 350;
            this.StatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            statusPanelSpacer,
            statusPanelProgress});
            this.StatusBar.Size = new System.Drawing.Size(1075, 23);
            this.StatusBar.TabIndex = 1;
            // 
            // _FormMain_Toolbars_Dock_Area_Left
            // 
            this._FormMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormMain_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 68);
            this._FormMain_Toolbars_Dock_Area_Left.Name = "_FormMain_Toolbars_Dock_Area_Left";
            this._FormMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 546);
            this._FormMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolBar;
            // 
            // _FormMain_Toolbars_Dock_Area_Right
            // 
            this._FormMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormMain_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1079, 68);
            this._FormMain_Toolbars_Dock_Area_Right.Name = "_FormMain_Toolbars_Dock_Area_Right";
            this._FormMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 546);
            this._FormMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolBar;
            // 
            // _FormMain_Toolbars_Dock_Area_Top
            // 
            this._FormMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormMain_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormMain_Toolbars_Dock_Area_Top.Name = "_FormMain_Toolbars_Dock_Area_Top";
            this._FormMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1079, 68);
            this._FormMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolBar;
            // 
            // _FormMain_Toolbars_Dock_Area_Bottom
            // 
            this._FormMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormMain_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 614);
            this._FormMain_Toolbars_Dock_Area_Bottom.Name = "_FormMain_Toolbars_Dock_Area_Bottom";
            this._FormMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1079, 0);
            this._FormMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolBar;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1079, 614);
            this.Controls.Add(this.FormMain_Fill_Panel);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormMain_Toolbars_Dock_Area_Top);
            this.Name = "FormMain";
            this.Text = "Універсальна автоматична обробка";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ToolBar)).EndInit();
            this.FormMain_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormMain_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcMain)).EndInit();
            this.utcMain.ResumeLayout(false);
            this.ultraTabSharedControlsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.StatusBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolBar;
        private Infragistics.Win.Misc.UltraPanel FormMain_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormMain_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage;
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar StatusBar;
    }
}
