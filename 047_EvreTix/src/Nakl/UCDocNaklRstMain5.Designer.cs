namespace EvreTix.Nakl
{
    partial class UCDocNaklRstMain5
    {
        private System.ComponentModel.IContainer components = null;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelView;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcView;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Panel pnlVATFilter;
        private Infragistics.Win.Misc.UltraLabel lblVATCaption;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel lblVATPad;
        private System.Windows.Forms.Panel panelOper;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCheckNDS;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelOper_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugNDS;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugINN;
        private System.Windows.Forms.Timer tmBlink;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tsLblPer;
        private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;
        private System.Windows.Forms.ToolStripLabel TypeRst_toolStripLabel;
        private System.Windows.Forms.ToolStripComboBox tsTypeRst;
        private System.Windows.Forms.ToolStripLabel tsLblStatus;
        private System.Windows.Forms.ToolStripLabel tslblState;
        private System.Windows.Forms.ToolStripComboBox tsState;
        private System.Windows.Forms.ToolStripLabel tslDept;
        private System.Windows.Forms.ToolStripComboBox tscbDeptCode;
        private System.Windows.Forms.ToolStripButton tsReload;
        private System.Windows.Forms.ToolStripButton btLoad1C5;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDeselectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnClearINN");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnSelectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDeselectAll");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnClearINN");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelView = new System.Windows.Forms.Panel();
            this.tcView = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlVATFilter = new System.Windows.Forms.Panel();
            this.lblVATCaption = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.lblVATPad = new Infragistics.Win.Misc.UltraLabel();
            this.panelOper = new System.Windows.Forms.Panel();
            this.ugCheckNDS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.utbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panelOper_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ugNDS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugINN = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tmBlink = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.TypeRst_toolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.tsTypeRst = new System.Windows.Forms.ToolStripComboBox();
            this.tsLblStatus = new System.Windows.Forms.ToolStripLabel();
            this.tslblState = new System.Windows.Forms.ToolStripLabel();
            this.tsState = new System.Windows.Forms.ToolStripComboBox();
            this.tslDept = new System.Windows.Forms.ToolStripLabel();
            this.tscbDeptCode = new System.Windows.Forms.ToolStripComboBox();
            this.tsReload = new System.Windows.Forms.ToolStripButton();
            this.btLoad1C5 = new System.Windows.Forms.ToolStripButton();
            this.panelMain.SuspendLayout();
            this.panelView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcView)).BeginInit();
            this.tcView.SuspendLayout();
            this.pnlVATFilter.SuspendLayout();
            this.panelOper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCheckNDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugNDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugINN)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zvitColorLabel1
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance1;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(900, 6);
            this.zvitColorLabel1.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelMain.Controls.Add(this.panelView);
            this.panelMain.Controls.Add(this.pnlVATFilter);
            this.panelMain.Controls.Add(this.lblVATPad);
            this.panelMain.Controls.Add(this.panelOper);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 6);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(900, 594);
            this.panelMain.TabIndex = 1;
            // 
            // panelView
            // 
            this.panelView.Controls.Add(this.tcView);
            this.panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelView.Location = new System.Drawing.Point(0, 30);
            this.panelView.Name = "panelView";
            this.panelView.Padding = new System.Windows.Forms.Padding(8);
            this.panelView.Size = new System.Drawing.Size(900, 364);
            this.panelView.TabIndex = 0;
            // 
            // tcView
            // 
            this.tcView.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcView.Controls.Add(this.ultraTabPageControl1);
            this.tcView.Controls.Add(this.ultraTabPageControl2);
            this.tcView.Controls.Add(this.ultraTabPageControl3);
            this.tcView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcView.Location = new System.Drawing.Point(8, 8);
            this.tcView.Name = "tcView";
            this.tcView.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcView.Size = new System.Drawing.Size(884, 348);
            appearance2.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tcView.TabHeaderAreaAppearance = appearance2;
            this.tcView.TabIndex = 0;
            ultraTab1.Key = "in";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Отримані";
            ultraTab2.Key = "out";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Видані";
            ultraTab3.Key = "absent";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Відсутні";
            this.tcView.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tcView.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.tcView_ActiveTabChanging);
            this.tcView.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcView_ActiveTabChanged);
            this.tcView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tcView_KeyDown);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(880, 322);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(880, 322);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(880, 322);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(880, 322);
            // 
            // pnlVATFilter
            // 
            this.pnlVATFilter.BackColor = System.Drawing.SystemColors.Info;
            this.pnlVATFilter.Controls.Add(this.lblVATCaption);
            this.pnlVATFilter.Controls.Add(this.ultraButton1);
            this.pnlVATFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVATFilter.Location = new System.Drawing.Point(0, 0);
            this.pnlVATFilter.Name = "pnlVATFilter";
            this.pnlVATFilter.Padding = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.pnlVATFilter.Size = new System.Drawing.Size(900, 30);
            this.pnlVATFilter.TabIndex = 1;
            this.pnlVATFilter.Visible = false;
            // 
            // lblVATCaption
            // 
            this.lblVATCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVATCaption.Location = new System.Drawing.Point(8, 3);
            this.lblVATCaption.Name = "lblVATCaption";
            this.lblVATCaption.Size = new System.Drawing.Size(759, 24);
            this.lblVATCaption.TabIndex = 0;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraButton1.Location = new System.Drawing.Point(767, 3);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(125, 24);
            this.ultraButton1.TabIndex = 1;
            this.ultraButton1.Text = "Зняти відбір";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // lblVATPad
            // 
            this.lblVATPad.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVATPad.Location = new System.Drawing.Point(0, 30);
            this.lblVATPad.Name = "lblVATPad";
            this.lblVATPad.Size = new System.Drawing.Size(900, 4);
            this.lblVATPad.TabIndex = 2;
            this.lblVATPad.Visible = false;
            // 
            // panelOper
            // 
            this.panelOper.Controls.Add(this.ugCheckNDS);
            this.panelOper.Controls.Add(this.btnClose);
            this.panelOper.Controls.Add(this._panelOper_Toolbars_Dock_Area_Top);
            this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOper.Location = new System.Drawing.Point(0, 394);
            this.panelOper.Name = "panelOper";
            this.panelOper.Size = new System.Drawing.Size(900, 200);
            this.panelOper.TabIndex = 3;
            this.panelOper.Visible = false;
            // 
            // ugCheckNDS
            // 
            this.ugCheckNDS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugCheckNDS.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugCheckNDS.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCheckNDS.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugCheckNDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCheckNDS.Location = new System.Drawing.Point(0, 27);
            this.ugCheckNDS.Name = "ugCheckNDS";
            this.ugCheckNDS.Size = new System.Drawing.Size(900, 173);
            this.ugCheckNDS.TabIndex = 0;
            this.ugCheckNDS.AfterRowActivate += new System.EventHandler(this.ugCheckNDS_AfterRowActivate);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(872, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // utbManager
            // 
            this.utbManager.DockWithinContainer = this.panelOper;
            this.utbManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Text = "UltraToolbar1";
            this.utbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            labelTool2.SharedPropsInternal.Caption = "Результат перевірки стану платника ПДВ";
            buttonTool6.SharedPropsInternal.Caption = "Вибрати всі";
            buttonTool7.SharedPropsInternal.Caption = "Зняти відмітки";
            buttonTool8.SharedPropsInternal.Caption = "Очистити ІПН";
            buttonTool9.SharedPropsInternal.Caption = "Друк";
            buttonTool10.SharedPropsInternal.Caption = "Експорт";
            this.utbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool2,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.utbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.utbManager_ToolClick);
            // 
            // _panelOper_Toolbars_Dock_Area_Top
            // 
            this._panelOper_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelOper_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panelOper_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelOper_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelOper_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelOper_Toolbars_Dock_Area_Top.Name = "_panelOper_Toolbars_Dock_Area_Top";
            this._panelOper_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(900, 27);
            this._panelOper_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbManager;
            // 
            // ugNDS
            // 
            this.ugNDS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugNDS.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugNDS.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugNDS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugNDS.Name = "ugNDS";
            this.ugNDS.TabIndex = 0;
            this.ugNDS.AfterRowActivate += new System.EventHandler(this.ugCheckNDS_AfterRowActivate);
            // 
            // ugINN
            // 
            this.ugINN.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugINN.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugINN.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugINN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugINN.Name = "ugINN";
            this.ugINN.TabIndex = 0;
            this.ugINN.AfterRowActivate += new System.EventHandler(this.ugCheckNDS_AfterRowActivate);
            // 
            // tmBlink
            // 
            this.tmBlink.Interval = 500;
            this.tmBlink.Tick += new System.EventHandler(this.tmBlink_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear,
            this.TypeRst_toolStripLabel,
            this.tsTypeRst,
            this.tsLblStatus,
            this.tslblState,
            this.tsState,
            this.tslDept,
            this.tscbDeptCode,
            this.tsReload,
            this.btLoad1C5});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(900, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // tsLblPer
            // 
            this.tsLblPer.Name = "tsLblPer";
            this.tsLblPer.Text = "Період";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 31);
            this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // tsComboYear
            // 
            this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(75, 31);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            // 
            // TypeRst_toolStripLabel
            // 
            this.TypeRst_toolStripLabel.Name = "TypeRst_toolStripLabel";
            this.TypeRst_toolStripLabel.Text = "Тип";
            // 
            // tsTypeRst
            // 
            this.tsTypeRst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsTypeRst.Name = "tsTypeRst";
            this.tsTypeRst.Size = new System.Drawing.Size(220, 31);
            this.tsTypeRst.SelectedIndexChanged += new System.EventHandler(this.tsTypeRst_SelectedIndexChanged);
            // 
            // tsLblStatus
            // 
            this.tsLblStatus.Name = "tsLblStatus";
            // 
            // tslblState
            // 
            this.tslblState.Name = "tslblState";
            this.tslblState.Text = "До Декларації з ПДВ";
            // 
            // tsState
            // 
            this.tsState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsState.Items.AddRange(new object[] {
            "Звітної",
            "Звітної нової"});
            this.tsState.Name = "tsState";
            this.tsState.Size = new System.Drawing.Size(121, 31);
            this.tsState.SelectedIndexChanged += new System.EventHandler(this.tsState_SelectedIndexChanged);
            // 
            // tslDept
            // 
            this.tslDept.Name = "tslDept";
            this.tslDept.Text = "Підрозділ";
            // 
            // tscbDeptCode
            // 
            this.tscbDeptCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbDeptCode.Name = "tscbDeptCode";
            this.tscbDeptCode.Size = new System.Drawing.Size(150, 31);
            this.tscbDeptCode.SelectedIndexChanged += new System.EventHandler(this.tscbDeptCode_SelectedIndexChanged);
            // 
            // tsReload
            // 
            this.tsReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsReload.Name = "tsReload";
            this.tsReload.Text = "Завантажити відсутні документи";
            this.tsReload.Click += new System.EventHandler(this.tsReload_Click);
            // 
            // btLoad1C5
            // 
            this.btLoad1C5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btLoad1C5.Image = global::EvreTix.Properties.Resources.Load1C;
            this.btLoad1C5.Name = "btLoad1C";
            this.btLoad1C5.Text = "Заповнити";
            this.btLoad1C5.Click += new System.EventHandler(this.btLoad1C_Click);
            // 
            // UCDocNaklRstMain5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.zvitColorLabel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "UCDocNaklRstMain5";
            this.Size = new System.Drawing.Size(900, 600);
            this.panelMain.ResumeLayout(false);
            this.panelView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcView)).EndInit();
            this.tcView.ResumeLayout(false);
            this.pnlVATFilter.ResumeLayout(false);
            this.panelOper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugCheckNDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugNDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugINN)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
