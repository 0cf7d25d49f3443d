namespace EvreTix
{
    public partial class UCDocEdit
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDocEdit));
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuToolZoom");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom200", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom190", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom180", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom170", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom160", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom150", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom140", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom130", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom120", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom110", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom100", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom90", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom80", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom70", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom60", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom50", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom200", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom190", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom180", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool21 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom170", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool22 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom160", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool23 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom150", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool24 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom140", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool25 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom130", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool26 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom120", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool27 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom110", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool28 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom100", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool29 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom90", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool30 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom80", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool31 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom70", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool32 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom60", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool33 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Zoom50", "");
            this.ultraPanelDocEditMain = new Infragistics.Win.Misc.UltraPanel();
            this.pDoc = new System.Windows.Forms.Panel();
            this.viewVisualDocument = new MELVILIA.Designer.Control.ViewVisualDocument();
            this.splitterHelp = new System.Windows.Forms.Splitter();
            this.panelHelp = new System.Windows.Forms.Panel();
            this.webView2Help = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.toolStripHelp = new System.Windows.Forms.ToolStrip();
            this.tsBtnHide = new System.Windows.Forms.ToolStripButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pTraceErrors = new System.Windows.Forms.Panel();
            this.ulErrorList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.pCloseTraceErrors = new System.Windows.Forms.Panel();
            this.toolStripErrors = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btExportToFile = new System.Windows.Forms.ToolStripButton();
            this.btPrint = new System.Windows.Forms.ToolStripButton();
            this.btCloseTracePanel = new System.Windows.Forms.ToolStripButton();
            this.panelDocStateLabel = new System.Windows.Forms.Panel();
            this.ultraLabelDocState = new Infragistics.Win.Misc.UltraLabel();
            this.toolStripDocEditMenu = new System.Windows.Forms.ToolStrip();
            this.btLoad1C = new System.Windows.Forms.ToolStripButton();
            this.btDetail1C = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tscbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btEdit = new System.Windows.Forms.ToolStripButton();
            this.btCheck = new System.Windows.Forms.ToolStripButton();
            this.btSign = new System.Windows.Forms.ToolStripButton();
            this.tsDropSend = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsSendDPA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSendPerson = new System.Windows.Forms.ToolStripMenuItem();
            this.btSend = new System.Windows.Forms.ToolStripButton();
            this.btSendAgain = new System.Windows.Forms.ToolStripButton();
            this.btAccept = new System.Windows.Forms.ToolStripButton();
            this.btReject = new System.Windows.Forms.ToolStripButton();
            this.tSDropDownBtScriptProgramList = new System.Windows.Forms.ToolStripDropDownButton();
            this.btShowNotes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this._UCDocEdit_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCDocEdit_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCDocEdit_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCDocEdit_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.providerHelp = new System.Windows.Forms.HelpProvider();
            this.ultraPanelDocEditMain.ClientArea.SuspendLayout();
            this.ultraPanelDocEditMain.SuspendLayout();
            this.pDoc.SuspendLayout();
            this.panelHelp.SuspendLayout();
            this.toolStripHelp.SuspendLayout();
            this.pTraceErrors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulErrorList)).BeginInit();
            this.pCloseTraceErrors.SuspendLayout();
            this.toolStripErrors.SuspendLayout();
            this.panelDocStateLabel.SuspendLayout();
            this.toolStripDocEditMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelDocEditMain.ClientArea
            // 
            this.ultraPanelDocEditMain.ClientArea.Controls.Add(this.pDoc);
            this.ultraPanelDocEditMain.ClientArea.Controls.Add(this.splitter1);
            this.ultraPanelDocEditMain.ClientArea.Controls.Add(this.pTraceErrors);
            this.ultraPanelDocEditMain.ClientArea.Controls.Add(this.panelDocStateLabel);
            this.providerHelp.SetShowHelp(this.ultraPanelDocEditMain.ClientArea, ((bool)(resources.GetObject("ultraPanelDocEditMain.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.ultraPanelDocEditMain, "ultraPanelDocEditMain");
            this.ultraPanelDocEditMain.Name = "ultraPanelDocEditMain";
            this.providerHelp.SetShowHelp(this.ultraPanelDocEditMain, ((bool)(resources.GetObject("ultraPanelDocEditMain.ShowHelp"))));
            // 
            // pDoc
            // 
            this.pDoc.Controls.Add(this.viewVisualDocument);
            this.pDoc.Controls.Add(this.splitterHelp);
            this.pDoc.Controls.Add(this.panelHelp);
            resources.ApplyResources(this.pDoc, "pDoc");
            this.pDoc.Name = "pDoc";
            this.providerHelp.SetShowHelp(this.pDoc, ((bool)(resources.GetObject("pDoc.ShowHelp"))));
            // 
            // viewVisualDocument
            // 
            this.viewVisualDocument.AllNullFormatedValue = "";
            this.viewVisualDocument.AllowNegativeValue = true;
            this.viewVisualDocument.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.viewVisualDocument.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.viewVisualDocument.DBCellBrush = System.Drawing.Color.PapayaWhip;
            this.viewVisualDocument.DBErrorCellBrush = System.Drawing.Color.Red;
            resources.ApplyResources(this.viewVisualDocument, "viewVisualDocument");
            this.viewVisualDocument.DontShowSprList = null;
            this.viewVisualDocument.HighlightColor = System.Drawing.Color.Empty;
            this.viewVisualDocument.HScrollValue = 0;
            this.viewVisualDocument.IncludeFloatSep = true;
            this.viewVisualDocument.Name = "viewVisualDocument";
            this.viewVisualDocument.NullFormatedValue = " -";
            this.viewVisualDocument.PageMargin = new System.Windows.Forms.Padding(20);
            this.viewVisualDocument.PrintDocRek = new System.Nullable<bool>(false);
            this.viewVisualDocument.Report = null;
            this.providerHelp.SetShowHelp(this.viewVisualDocument, ((bool)(resources.GetObject("viewVisualDocument.ShowHelp"))));
            this.viewVisualDocument.UmDigit = 0;
            this.viewVisualDocument.UserShortCurrencyFormat = false;
            this.viewVisualDocument.ViewAsBlank = false;
            this.viewVisualDocument.ViewMode = false;
            this.viewVisualDocument.ViewNote = true;
            this.viewVisualDocument.VisualDocument = null;
            this.viewVisualDocument.VScrollValue = 0;
            // 
            // splitterHelp
            // 
            this.splitterHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitterHelp, "splitterHelp");
            this.splitterHelp.Name = "splitterHelp";
            this.providerHelp.SetShowHelp(this.splitterHelp, ((bool)(resources.GetObject("splitterHelp.ShowHelp"))));
            this.splitterHelp.TabStop = false;
            this.splitterHelp.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterHelp_SplitterMoved);
            // 
            // panelHelp
            // 
            this.panelHelp.Controls.Add(this.webView2Help);
            this.panelHelp.Controls.Add(this.toolStripHelp);
            resources.ApplyResources(this.panelHelp, "panelHelp");
            this.panelHelp.Name = "panelHelp";
            this.providerHelp.SetShowHelp(this.panelHelp, ((bool)(resources.GetObject("panelHelp.ShowHelp"))));
            // 
            // webView2Help
            // 
            this.webView2Help.Name = "webView2Help";
            this.webView2Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webView2Help.TabIndex = 0;
            this.webView2Help.Source = null;
            this.providerHelp.SetShowHelp(this.webView2Help, false);
            // 
            // toolStripHelp
            // 
            this.toolStripHelp.BackColor = System.Drawing.SystemColors.Window;
            this.toolStripHelp.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnHide});
            resources.ApplyResources(this.toolStripHelp, "toolStripHelp");
            this.toolStripHelp.Name = "toolStripHelp";
            this.providerHelp.SetShowHelp(this.toolStripHelp, ((bool)(resources.GetObject("toolStripHelp.ShowHelp"))));
            this.toolStripHelp.ShowItemToolTips = false;
            // 
            // tsBtnHide
            // 
            this.tsBtnHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHide.Image = global::EvreTix.Properties.Resources.item98;
            resources.ApplyResources(this.tsBtnHide, "tsBtnHide");
            this.tsBtnHide.Name = "tsBtnHide";
            this.tsBtnHide.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.providerHelp.SetShowHelp(this.splitter1, ((bool)(resources.GetObject("splitter1.ShowHelp"))));
            this.splitter1.TabStop = false;
            // 
            // pTraceErrors
            // 
            this.pTraceErrors.Controls.Add(this.ulErrorList);
            this.pTraceErrors.Controls.Add(this.pCloseTraceErrors);
            resources.ApplyResources(this.pTraceErrors, "pTraceErrors");
            this.pTraceErrors.Name = "pTraceErrors";
            this.providerHelp.SetShowHelp(this.pTraceErrors, ((bool)(resources.GetObject("pTraceErrors.ShowHelp"))));
            // 
            // ulErrorList
            // 
            this.ulErrorList.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.ulErrorList, "ulErrorList");
            this.ulErrorList.Name = "ulErrorList";
            this.providerHelp.SetShowHelp(this.ulErrorList, ((bool)(resources.GetObject("ulErrorList.ShowHelp"))));
            this.ulErrorList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.ulErrorList.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulErrorList.ViewSettingsList.MultiColumn = false;
            this.ulErrorList.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulErrorList_ItemActivated);
            // 
            // pCloseTraceErrors
            // 
            this.pCloseTraceErrors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pCloseTraceErrors.Controls.Add(this.toolStripErrors);
            resources.ApplyResources(this.pCloseTraceErrors, "pCloseTraceErrors");
            this.pCloseTraceErrors.Name = "pCloseTraceErrors";
            this.providerHelp.SetShowHelp(this.pCloseTraceErrors, ((bool)(resources.GetObject("pCloseTraceErrors.ShowHelp"))));
            // 
            // toolStripErrors
            // 
            this.toolStripErrors.AllowMerge = false;
            resources.ApplyResources(this.toolStripErrors, "toolStripErrors");
            this.toolStripErrors.CanOverflow = false;
            this.toolStripErrors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripErrors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator1,
            this.btExportToFile,
            this.btPrint,
            this.btCloseTracePanel});
            this.toolStripErrors.Name = "toolStripErrors";
            this.toolStripErrors.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.providerHelp.SetShowHelp(this.toolStripErrors, ((bool)(resources.GetObject("toolStripErrors.ShowHelp"))));
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripLabel2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // btExportToFile
            // 
            this.btExportToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btExportToFile, "btExportToFile");
            this.btExportToFile.Name = "btExportToFile";
            this.btExportToFile.Click += new System.EventHandler(this.btExportToFile_Click);
            // 
            // btPrint
            // 
            this.btPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btPrint, "btPrint");
            this.btPrint.Name = "btPrint";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btCloseTracePanel
            // 
            this.btCloseTracePanel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btCloseTracePanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btCloseTracePanel, "btCloseTracePanel");
            this.btCloseTracePanel.Name = "btCloseTracePanel";
            this.btCloseTracePanel.Click += new System.EventHandler(this.btCloseTracePanel_Click);
            this.btCloseTracePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.btCloseTracePanel_Paint);
            // 
            // panelDocStateLabel
            // 
            this.panelDocStateLabel.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelDocStateLabel.Controls.Add(this.ultraLabelDocState);
            resources.ApplyResources(this.panelDocStateLabel, "panelDocStateLabel");
            this.panelDocStateLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.panelDocStateLabel.Name = "panelDocStateLabel";
            this.providerHelp.SetShowHelp(this.panelDocStateLabel, ((bool)(resources.GetObject("panelDocStateLabel.ShowHelp"))));
            // 
            // ultraLabelDocState
            // 
            resources.ApplyResources(this.ultraLabelDocState, "ultraLabelDocState");
            this.ultraLabelDocState.Name = "ultraLabelDocState";
            this.providerHelp.SetShowHelp(this.ultraLabelDocState, ((bool)(resources.GetObject("ultraLabelDocState.ShowHelp"))));
            // 
            // toolStripDocEditMenu
            // 
            this.toolStripDocEditMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripDocEditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btLoad1C,
            this.btDetail1C,
            this.toolStripSeparator6,
            this.tscbStatus,
            this.toolStripSeparator3,
            this.btEdit,
            this.btCheck,
            this.btSign,
            this.tsDropSend,
            this.btSend,
            this.btSendAgain,
            this.btAccept,
            this.btReject,
            this.tSDropDownBtScriptProgramList,
            this.btShowNotes,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.tscbZoom});
            resources.ApplyResources(this.toolStripDocEditMenu, "toolStripDocEditMenu");
            this.toolStripDocEditMenu.Name = "toolStripDocEditMenu";
            this.providerHelp.SetShowHelp(this.toolStripDocEditMenu, ((bool)(resources.GetObject("toolStripDocEditMenu.ShowHelp"))));
            // 
            // btLoad1C
            // 
            this.btLoad1C.Image = global::EvreTix.Properties.Resources.Load1C;
            resources.ApplyResources(this.btLoad1C, "btLoad1C");
            this.btLoad1C.Name = "btLoad1C";
            this.btLoad1C.Click += new System.EventHandler(this.btLoad1C_Click);
            // 
            // btDetail1C
            // 
            this.btDetail1C.Image = global::EvreTix.Properties.Resources.Detail1C;
            resources.ApplyResources(this.btDetail1C, "btDetail1C");
            this.btDetail1C.Name = "btDetail1C";
            this.btDetail1C.Click += new System.EventHandler(this.btDetail1C_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tscbStatus
            // 
            this.tscbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbStatus.Items.AddRange(new object[] {
            resources.GetString("tscbStatus.Items"),
            resources.GetString("tscbStatus.Items1"),
            resources.GetString("tscbStatus.Items2")});
            this.tscbStatus.Name = "tscbStatus";
            resources.ApplyResources(this.tscbStatus, "tscbStatus");
            this.tscbStatus.TextChanged += new System.EventHandler(this.tscbStatus_TextChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // btEdit
            // 
            this.btEdit.Image = global::EvreTix.Properties.Resources.docedit_1;
            resources.ApplyResources(this.btEdit, "btEdit");
            this.btEdit.Name = "btEdit";
            this.btEdit.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btCheck
            // 
            this.btCheck.Image = global::EvreTix.Properties.Resources.docedit_2;
            resources.ApplyResources(this.btCheck, "btCheck");
            this.btCheck.Name = "btCheck";
            this.btCheck.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btSign
            // 
            this.btSign.Image = global::EvreTix.Properties.Resources.docedit_3;
            resources.ApplyResources(this.btSign, "btSign");
            this.btSign.Name = "btSign";
            this.btSign.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // tsDropSend
            // 
            this.tsDropSend.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSendDPA,
            this.tsSendPerson});
            resources.ApplyResources(this.tsDropSend, "tsDropSend");
            this.tsDropSend.Name = "tsDropSend";
            // 
            // tsSendDPA
            // 
            this.tsSendDPA.Name = "tsSendDPA";
            resources.ApplyResources(this.tsSendDPA, "tsSendDPA");
            this.tsSendDPA.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // tsSendPerson
            // 
            this.tsSendPerson.Name = "tsSendPerson";
            resources.ApplyResources(this.tsSendPerson, "tsSendPerson");
            this.tsSendPerson.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btSend
            // 
            resources.ApplyResources(this.btSend, "btSend");
            this.btSend.Name = "btSend";
            this.btSend.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btSendAgain
            // 
            resources.ApplyResources(this.btSendAgain, "btSendAgain");
            this.btSendAgain.Name = "btSendAgain";
            this.btSendAgain.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btAccept
            // 
            this.btAccept.Image = global::EvreTix.Properties.Resources.Accept;
            resources.ApplyResources(this.btAccept, "btAccept");
            this.btAccept.Name = "btAccept";
            this.btAccept.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // btReject
            // 
            this.btReject.Image = global::EvreTix.Properties.Resources.Reject;
            resources.ApplyResources(this.btReject, "btReject");
            this.btReject.Name = "btReject";
            this.btReject.Click += new System.EventHandler(this.toolStripBtDocState_Click);
            // 
            // tSDropDownBtScriptProgramList
            // 
            this.tSDropDownBtScriptProgramList.Image = global::EvreTix.Properties.Resources.item88;
            resources.ApplyResources(this.tSDropDownBtScriptProgramList, "tSDropDownBtScriptProgramList");
            this.tSDropDownBtScriptProgramList.Name = "tSDropDownBtScriptProgramList";
            // 
            // btShowNotes
            // 
            this.btShowNotes.Checked = true;
            this.btShowNotes.CheckOnClick = true;
            this.btShowNotes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.btShowNotes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.btShowNotes, "btShowNotes");
            this.btShowNotes.Name = "btShowNotes";
            this.btShowNotes.Click += new System.EventHandler(this.btShowNotes_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tscbZoom
            // 
            this.tscbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbZoom.Items.AddRange(new object[] {
            resources.GetString("tscbZoom.Items"),
            resources.GetString("tscbZoom.Items1"),
            resources.GetString("tscbZoom.Items2"),
            resources.GetString("tscbZoom.Items3"),
            resources.GetString("tscbZoom.Items4"),
            resources.GetString("tscbZoom.Items5"),
            resources.GetString("tscbZoom.Items6"),
            resources.GetString("tscbZoom.Items7"),
            resources.GetString("tscbZoom.Items8")});
            this.tscbZoom.Name = "tscbZoom";
            resources.ApplyResources(this.tscbZoom, "tscbZoom");
            this.tscbZoom.TextChanged += new System.EventHandler(this.tscbZoom_TextChanged);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // _UCDocEdit_Toolbars_Dock_Area_Left
            // 
            this._UCDocEdit_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCDocEdit_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCDocEdit_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCDocEdit_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCDocEdit_Toolbars_Dock_Area_Left, "_UCDocEdit_Toolbars_Dock_Area_Left");
            this._UCDocEdit_Toolbars_Dock_Area_Left.Name = "_UCDocEdit_Toolbars_Dock_Area_Left";
            this.providerHelp.SetShowHelp(this._UCDocEdit_Toolbars_Dock_Area_Left, ((bool)(resources.GetObject("_UCDocEdit_Toolbars_Dock_Area_Left.ShowHelp"))));
            this._UCDocEdit_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.MenuSettings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            stateButtonTool2.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool2.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool3.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool3.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool4.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool4.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool5.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool5.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool6.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool6.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool7.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool7.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool8.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool8.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool9.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool9.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool10.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool10.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool11.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool11.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool12.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool12.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool13.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool13.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool14.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool14.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool15.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool15.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool16.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool16.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool17.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            stateButtonTool17.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4,
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8,
            stateButtonTool9,
            stateButtonTool10,
            stateButtonTool11,
            stateButtonTool12,
            stateButtonTool13,
            stateButtonTool14,
            stateButtonTool15,
            stateButtonTool16,
            stateButtonTool17});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool18.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool18.SharedPropsInternal, "stateButtonTool1.SharedPropsInternal");
            stateButtonTool18.SharedPropsInternal.Visible = false;
            stateButtonTool18.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool18.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool19.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool19.SharedPropsInternal, "stateButtonTool3.SharedPropsInternal");
            stateButtonTool19.SharedPropsInternal.Visible = false;
            stateButtonTool19.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool19.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool20.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool20.SharedPropsInternal, "stateButtonTool4.SharedPropsInternal");
            stateButtonTool20.SharedPropsInternal.Visible = false;
            stateButtonTool20.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool20.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool21.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool21.SharedPropsInternal, "stateButtonTool5.SharedPropsInternal");
            stateButtonTool21.SharedPropsInternal.Visible = false;
            stateButtonTool21.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool21.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool22.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool22.SharedPropsInternal, "stateButtonTool6.SharedPropsInternal");
            stateButtonTool22.SharedPropsInternal.Visible = false;
            stateButtonTool22.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool22.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool23.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool23.SharedPropsInternal, "stateButtonTool7.SharedPropsInternal");
            stateButtonTool23.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool23.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool24.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool24.SharedPropsInternal, "stateButtonTool8.SharedPropsInternal");
            stateButtonTool24.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool24.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool25.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool25.SharedPropsInternal, "stateButtonTool9.SharedPropsInternal");
            stateButtonTool25.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool25.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool26.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool26.SharedPropsInternal, "stateButtonTool10.SharedPropsInternal");
            stateButtonTool26.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool26.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool27.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool27.SharedPropsInternal, "stateButtonTool11.SharedPropsInternal");
            stateButtonTool27.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool27.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool28.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool28.SharedPropsInternal, "stateButtonTool12.SharedPropsInternal");
            stateButtonTool28.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool28.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool29.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool29.SharedPropsInternal, "stateButtonTool13.SharedPropsInternal");
            stateButtonTool29.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool29.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool30.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool30.SharedPropsInternal, "stateButtonTool14.SharedPropsInternal");
            stateButtonTool30.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool30.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool31.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool31.SharedPropsInternal, "stateButtonTool15.SharedPropsInternal");
            stateButtonTool31.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool31.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool32.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool32.SharedPropsInternal, "stateButtonTool16.SharedPropsInternal");
            stateButtonTool32.SharedPropsInternal.Visible = false;
            stateButtonTool32.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool32.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool33.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
            resources.ApplyResources(stateButtonTool33.SharedPropsInternal, "stateButtonTool17.SharedPropsInternal");
            stateButtonTool33.SharedPropsInternal.Visible = false;
            stateButtonTool33.ToolbarDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonToolbarDisplayStyle.Glyph;
            stateButtonTool33.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool2,
            stateButtonTool18,
            stateButtonTool19,
            stateButtonTool20,
            stateButtonTool21,
            stateButtonTool22,
            stateButtonTool23,
            stateButtonTool24,
            stateButtonTool25,
            stateButtonTool26,
            stateButtonTool27,
            stateButtonTool28,
            stateButtonTool29,
            stateButtonTool30,
            stateButtonTool31,
            stateButtonTool32,
            stateButtonTool33});
            // 
            // _UCDocEdit_Toolbars_Dock_Area_Right
            // 
            this._UCDocEdit_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCDocEdit_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCDocEdit_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCDocEdit_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCDocEdit_Toolbars_Dock_Area_Right, "_UCDocEdit_Toolbars_Dock_Area_Right");
            this._UCDocEdit_Toolbars_Dock_Area_Right.Name = "_UCDocEdit_Toolbars_Dock_Area_Right";
            this.providerHelp.SetShowHelp(this._UCDocEdit_Toolbars_Dock_Area_Right, ((bool)(resources.GetObject("_UCDocEdit_Toolbars_Dock_Area_Right.ShowHelp"))));
            this._UCDocEdit_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _UCDocEdit_Toolbars_Dock_Area_Top
            // 
            this._UCDocEdit_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCDocEdit_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCDocEdit_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCDocEdit_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCDocEdit_Toolbars_Dock_Area_Top, "_UCDocEdit_Toolbars_Dock_Area_Top");
            this._UCDocEdit_Toolbars_Dock_Area_Top.Name = "_UCDocEdit_Toolbars_Dock_Area_Top";
            this.providerHelp.SetShowHelp(this._UCDocEdit_Toolbars_Dock_Area_Top, ((bool)(resources.GetObject("_UCDocEdit_Toolbars_Dock_Area_Top.ShowHelp"))));
            this._UCDocEdit_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _UCDocEdit_Toolbars_Dock_Area_Bottom
            // 
            this._UCDocEdit_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCDocEdit_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCDocEdit_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCDocEdit_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UCDocEdit_Toolbars_Dock_Area_Bottom, "_UCDocEdit_Toolbars_Dock_Area_Bottom");
            this._UCDocEdit_Toolbars_Dock_Area_Bottom.Name = "_UCDocEdit_Toolbars_Dock_Area_Bottom";
            this.providerHelp.SetShowHelp(this._UCDocEdit_Toolbars_Dock_Area_Bottom, ((bool)(resources.GetObject("_UCDocEdit_Toolbars_Dock_Area_Bottom.ShowHelp"))));
            this._UCDocEdit_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // UCDocEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ultraToolbarsManager.SetContextMenuUltra(this, "PopupMenuToolZoom");
            this.Controls.Add(this.ultraPanelDocEditMain);
            this.Controls.Add(this.toolStripDocEditMenu);
            this.Controls.Add(this._UCDocEdit_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCDocEdit_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCDocEdit_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCDocEdit_Toolbars_Dock_Area_Top);
            this.DoubleBuffered = true;
            this.providerHelp.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UCDocEdit";
            this.providerHelp.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.UCDocEdit_Load);
            this.ultraPanelDocEditMain.ClientArea.ResumeLayout(false);
            this.ultraPanelDocEditMain.ResumeLayout(false);
            this.pDoc.ResumeLayout(false);
            this.panelHelp.ResumeLayout(false);
            this.panelHelp.PerformLayout();
            this.toolStripHelp.ResumeLayout(false);
            this.toolStripHelp.PerformLayout();
            this.pTraceErrors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulErrorList)).EndInit();
            this.pCloseTraceErrors.ResumeLayout(false);
            this.pCloseTraceErrors.PerformLayout();
            this.toolStripErrors.ResumeLayout(false);
            this.toolStripErrors.PerformLayout();
            this.panelDocStateLabel.ResumeLayout(false);
            this.panelDocStateLabel.PerformLayout();
            this.toolStripDocEditMenu.ResumeLayout(false);
            this.toolStripDocEditMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
