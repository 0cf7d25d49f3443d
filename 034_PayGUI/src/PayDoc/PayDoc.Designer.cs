namespace PayGUI.PayDoc

{
    partial class PayDoc
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab UTcDoc_UltraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab UTcDoc_UltraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar PayDoc_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utbMain");
            Infragistics.Win.UltraWinToolbars.LabelTool lbPeriod = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cbPeriod = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            Infragistics.Win.UltraWinToolbars.LabelTool lbPeriodType = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
            Infragistics.Win.UltraWinToolbars.LabelTool lbDocType = new Infragistics.Win.UltraWinToolbars.LabelTool("lbDocType");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cbDocType = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbDocType");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnViewTools = new Infragistics.Win.UltraWinToolbars.ButtonTool("btViewTools");
            Infragistics.Win.UltraWinToolbars.LabelTool lbSep1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbSep1");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool btnPay = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btPay");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnReports = new Infragistics.Win.UltraWinToolbars.ButtonTool("btReports");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool btnSend = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btnSend");
            Infragistics.Win.UltraWinToolbars.LabelTool lbPeriod1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cbPeriod1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool lbPeriodType1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
            Infragistics.Win.UltraWinToolbars.LabelTool lbDocType1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbDocType");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cbDocType1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbDocType");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool lbSep11 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbSep1");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnReports1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btReports");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool btnPay1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btPay");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPayExec = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayExec");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPayCancel = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayCancel");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPayBind = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayBind");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPayExec1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayExec");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPayCancel1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayCancel");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnPayBind1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btPayBind");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnViewTools1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btViewTools");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool btnSend1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("btnSend");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnCreatePDF = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCreatePDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbnSendToEmail = new Infragistics.Win.UltraWinToolbars.ButtonTool("tbnSendToEmail");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnCreatePDF1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnCreatePDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool tbnSendToEmail1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tbnSendToEmail");
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pPaper = new System.Windows.Forms.Panel();
            this.ugDocEnter = new ZvitClientInterface.InputGrid();
            this.pDepart = new System.Windows.Forms.Panel();
            this.utDepart = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PayDoc_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.upMain = new Infragistics.Win.Misc.UltraPanel();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.utcDoc = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.upSys = new Infragistics.Win.Misc.UltraPanel();
            this.ugbMsg = new Infragistics.Win.Misc.UltraGroupBox();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this._PayLicSchets_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.utbmDocMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            this.pPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocEnter)).BeginInit();
            this.pDepart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utDepart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            this.PayDoc_Fill_Panel.ClientArea.SuspendLayout();
            this.PayDoc_Fill_Panel.SuspendLayout();
            this.upMain.ClientArea.SuspendLayout();
            this.upMain.SuspendLayout();
            this.pBackGround.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcDoc)).BeginInit();
            this.utcDoc.SuspendLayout();
            this.upSys.ClientArea.SuspendLayout();
            this.upSys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbMsg)).BeginInit();
            this.ugbMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbmDocMain)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.pPaper);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(742, 178);
            // 
            // pPaper
            // 
            this.pPaper.BackColor = System.Drawing.Color.White;
            this.pPaper.Controls.Add(this.ugDocEnter);
            this.pPaper.Controls.Add(this.pDepart);
            this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(0, 0);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.pPaper.Size = new System.Drawing.Size(742, 178);
            this.pPaper.TabIndex = 5;
            // 
            // ugDocEnter
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugDocEnter.DisplayLayout.Appearance = appearance1;
            this.ugDocEnter.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugDocEnter.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocEnter.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocEnter.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDocEnter.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDocEnter.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
            this.ugDocEnter.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugDocEnter.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugDocEnter.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ugDocEnter.DisplayLayout.MaxColScrollRegions = 1;
            this.ugDocEnter.DisplayLayout.MaxRowScrollRegions = 1;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugDocEnter.DisplayLayout.Override.ActiveCellAppearance = appearance18;
            appearance19.BackColor = System.Drawing.SystemColors.Highlight;
            appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugDocEnter.DisplayLayout.Override.ActiveRowAppearance = appearance19;
            this.ugDocEnter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugDocEnter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocEnter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugDocEnter.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugDocEnter.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            this.ugDocEnter.DisplayLayout.Override.CardAreaAppearance = appearance20;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugDocEnter.DisplayLayout.Override.CellAppearance = appearance21;
            this.ugDocEnter.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugDocEnter.DisplayLayout.Override.CellPadding = 0;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.BorderColor = System.Drawing.SystemColors.Window;
            this.ugDocEnter.DisplayLayout.Override.GroupByRowAppearance = appearance22;
            appearance23.TextHAlignAsString = "Left";
            this.ugDocEnter.DisplayLayout.Override.HeaderAppearance = appearance23;
            this.ugDocEnter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDocEnter.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            this.ugDocEnter.DisplayLayout.Override.RowAppearance = appearance24;
            this.ugDocEnter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance26.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugDocEnter.DisplayLayout.Override.TemplateAddRowAppearance = appearance26;
            this.ugDocEnter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugDocEnter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugDocEnter.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugDocEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocEnter.Location = new System.Drawing.Point(235, 10);
            this.ugDocEnter.Name = "ugDocEnter";
            this.ugDocEnter.Size = new System.Drawing.Size(497, 158);
            this.ugDocEnter.TabIndex = 21;
            this.ugDocEnter.Text = "inputGrid1";
            // 
            // pDepart
            // 
            this.pDepart.Controls.Add(this.utDepart);
            this.pDepart.Controls.Add(this.ultraTree1);
            this.pDepart.Dock = System.Windows.Forms.DockStyle.Left;
            this.pDepart.Location = new System.Drawing.Point(10, 10);
            this.pDepart.Name = "pDepart";
            this.pDepart.Size = new System.Drawing.Size(225, 158);
            this.pDepart.TabIndex = 51;
            // 
            // utDepart
            // 
            this.utDepart.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.utDepart.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.utDepart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utDepart.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.utDepart.Location = new System.Drawing.Point(0, 0);
            this.utDepart.Name = "utDepart";
            this.utDepart.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.utDepart.Size = new System.Drawing.Size(225, 158);
            this.utDepart.TabIndex = 50;
            this.utDepart.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // ultraTree1
            // 
            this.ultraTree1.ColumnSettings.AutoFitColumns = Infragistics.Win.UltraWinTree.AutoFitColumns.ResizeAllColumns;
            this.ultraTree1.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.Standard;
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraTree1.Location = new System.Drawing.Point(0, 0);
            this.ultraTree1.Name = "ultraTree1";
            this.ultraTree1.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.ultraTree1.Size = new System.Drawing.Size(225, 158);
            this.ultraTree1.TabIndex = 1;
            this.ultraTree1.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(742, 119);
            // 
            // PayDoc_Fill_Panel
            // 
            // 
            // PayDoc_Fill_Panel.ClientArea
            // 
            this.PayDoc_Fill_Panel.ClientArea.Controls.Add(this.upMain);
            this.PayDoc_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.PayDoc_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PayDoc_Fill_Panel.Location = new System.Drawing.Point(0, 29);
            this.PayDoc_Fill_Panel.Name = "PayDoc_Fill_Panel";
            this.PayDoc_Fill_Panel.Size = new System.Drawing.Size(762, 350);
            this.PayDoc_Fill_Panel.TabIndex = 8;
            // 
            // upMain
            // 
            // 
            // upMain.ClientArea
            // 
            this.upMain.ClientArea.Controls.Add(this.pBackGround);
            this.upMain.ClientArea.Controls.Add(this.splitter1);
            this.upMain.ClientArea.Controls.Add(this.upSys);
            this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMain.Location = new System.Drawing.Point(0, 0);
            this.upMain.Name = "upMain";
            this.upMain.Size = new System.Drawing.Size(762, 350);
            this.upMain.TabIndex = 10;
            // 
            // pBackGround
            // 
            this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBackGround.Controls.Add(this.utcDoc);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 0);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Padding = new System.Windows.Forms.Padding(10);
            this.pBackGround.Size = new System.Drawing.Size(762, 198);
            this.pBackGround.TabIndex = 12;
            // 
            // utcDoc
            // 
            appearance27.BackColor = System.Drawing.Color.White;
            this.utcDoc.Appearance = appearance27;
            this.utcDoc.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcDoc.Controls.Add(this.ultraTabPageControl1);
            this.utcDoc.Controls.Add(this.ultraTabPageControl2);
            this.utcDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcDoc.Location = new System.Drawing.Point(10, 10);
            this.utcDoc.Name = "utcDoc";
            this.utcDoc.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcDoc.Size = new System.Drawing.Size(742, 178);
            this.utcDoc.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            appearance28.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcDoc.TabHeaderAreaAppearance = appearance28;
            this.utcDoc.TabIndex = 1;
            UTcDoc_UltraTab1.TabPage = this.ultraTabPageControl1;
            UTcDoc_UltraTab1.Text = "Введення документів";
            UTcDoc_UltraTab2.TabPage = this.ultraTabPageControl2;
            UTcDoc_UltraTab2.Text = "Перегляд документів";
            UTcDoc_UltraTab2.Visible = false;
            this.utcDoc.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            UTcDoc_UltraTab1,
            UTcDoc_UltraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(742, 178);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 198);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(762, 3);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // upSys
            // 
            // 
            // upSys.ClientArea
            // 
            this.upSys.ClientArea.Controls.Add(this.ugbMsg);
            this.upSys.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upSys.Location = new System.Drawing.Point(0, 201);
            this.upSys.Name = "upSys";
            this.upSys.Size = new System.Drawing.Size(762, 149);
            this.upSys.TabIndex = 10;
            // 
            // ugbMsg
            // 
            this.ugbMsg.Controls.Add(this.rtbMessage);
            this.ugbMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbMsg.Location = new System.Drawing.Point(0, 0);
            this.ugbMsg.Name = "ugbMsg";
            this.ugbMsg.Size = new System.Drawing.Size(762, 149);
            this.ugbMsg.TabIndex = 11;
            this.ugbMsg.Text = "Повідомлення";
            // 
            // rtbMessage
            // 
            this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMessage.Location = new System.Drawing.Point(3, 16);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.Size = new System.Drawing.Size(756, 130);
            this.rtbMessage.TabIndex = 1;
            this.rtbMessage.Text = "";
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Top
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PayLicSchets_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Top.Name = "_PayLicSchets_Toolbars_Dock_Area_Top";
            this._PayLicSchets_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(762, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmDocMain;
            this._PayLicSchets_Toolbars_Dock_Area_Top.UseAppStyling = false;
            // 
            // utbmDocMain
            // 
            appearance29.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utbmDocMain.Appearance = appearance29;
            this.utbmDocMain.DesignerFlags = 1;
            this.utbmDocMain.DockWithinContainer = this;
            this.utbmDocMain.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.utbmDocMain.LockToolbars = true;
            this.utbmDocMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmDocMain.ShowFullMenusDelay = 500;
            this.utbmDocMain.ShowQuickCustomizeButton = false;
            PayDoc_Toolbars_Dock_Area_Left.DockedColumn = 0;
            PayDoc_Toolbars_Dock_Area_Left.DockedRow = 0;
            appearance41.TextHAlignAsString = "Center";
            lbPeriod.InstanceProps.AppearancesSmall.Appearance = appearance41;
            appearance42.TextHAlignAsString = "Center";
            lbDocType.InstanceProps.AppearancesSmall.Appearance = appearance42;
            lbDocType.InstanceProps.Width = 115;
            cbDocType.InstanceProps.Width = 247;
            lbSep1.InstanceProps.Width = 21;
            PayDoc_Toolbars_Dock_Area_Left.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            lbPeriod,
            cbPeriod,
            lbPeriodType,
            lbDocType,
            cbDocType,
            btnViewTools,
            lbSep1,
            btnPay,
            btnReports,
            btnSend});
            PayDoc_Toolbars_Dock_Area_Left.Text = "utbMain";
            this.utbmDocMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            PayDoc_Toolbars_Dock_Area_Left});
            lbPeriod1.SharedPropsInternal.Caption = "Період";
            cbPeriod1.SharedPropsInternal.Caption = "Період";
            cbPeriod1.SharedPropsInternal.Width = 150;
            cbPeriod1.ValueList = valueList1;
            lbPeriodType1.SharedPropsInternal.Caption = "Розрахунковий";
            lbDocType1.SharedPropsInternal.Caption = "Вид документа";
            lbDocType1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            cbDocType1.SharedPropsInternal.Caption = "Вид документа";
            cbDocType1.ValueList = valueList2;
            lbSep11.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            btnReports1.SharedPropsInternal.Caption = "Звіти";
            btnReports1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            btnPay1.SharedPropsInternal.Caption = "Виплата";
            btnPay1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            btnPay1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnPayExec,
            btnPayCancel,
            btnPayBind});
            btnPayExec1.SharedPropsInternal.Caption = "Виконати";
            btnPayExec1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            btnPayCancel1.SharedPropsInternal.Caption = "Скасувати";
            btnPayCancel1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            btnPayBind1.SharedPropsInternal.Caption = "Зв`язати з документом";
            btnViewTools1.SharedPropsInternal.Caption = "Налаштування";
            btnViewTools1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            btnSend1.SharedPropsInternal.Caption = "Відправити";
            btnSend1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            btnSend1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnCreatePDF,
            tbnSendToEmail});
            btnCreatePDF1.SharedPropsInternal.Caption = "Сформувати PDF";
            btnCreatePDF1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            tbnSendToEmail1.SharedPropsInternal.Caption = "Відправити PDF";
            this.utbmDocMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            lbPeriod1,
            cbPeriod1,
            lbPeriodType1,
            lbDocType1,
            cbDocType1,
            lbSep11,
            btnReports1,
            btnPay1,
            btnPayExec1,
            btnPayCancel1,
            btnPayBind1,
            btnViewTools1,
            btnSend1,
            btnCreatePDF1,
            tbnSendToEmail1});
            this.utbmDocMain.UseAppStyling = false;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Bottom
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 379);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Name = "_PayLicSchets_Toolbars_Dock_Area_Bottom";
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(762, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmDocMain;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Left
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PayLicSchets_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Left.Name = "_PayLicSchets_Toolbars_Dock_Area_Left";
            this._PayLicSchets_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 350);
            this._PayLicSchets_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmDocMain;
            this._PayLicSchets_Toolbars_Dock_Area_Left.UseAppStyling = false;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Right
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PayLicSchets_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(762, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Right.Name = "_PayLicSchets_Toolbars_Dock_Area_Right";
            this._PayLicSchets_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 350);
            this._PayLicSchets_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmDocMain;
            this._PayLicSchets_Toolbars_Dock_Area_Right.UseAppStyling = false;
            // 
            // PayDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PayDoc_Fill_Panel);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Top);
            this.Name = "PayDoc";
            this.Size = new System.Drawing.Size(762, 379);
            this.Load += new System.EventHandler(this.PayDoc_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocEnter)).EndInit();
            this.pDepart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utDepart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.PayDoc_Fill_Panel.ClientArea.ResumeLayout(false);
            this.PayDoc_Fill_Panel.ResumeLayout(false);
            this.upMain.ClientArea.ResumeLayout(false);
            this.upMain.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcDoc)).EndInit();
            this.utcDoc.ResumeLayout(false);
            this.upSys.ClientArea.ResumeLayout(false);
            this.upSys.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbMsg)).EndInit();
            this.ugbMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utbmDocMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
