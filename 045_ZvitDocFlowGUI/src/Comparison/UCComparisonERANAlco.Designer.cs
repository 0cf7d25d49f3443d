namespace ZvitDocFlowGUI.Comparison
{
    partial class UCComparisonERANAlco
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDATE");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERNUM");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTACTUAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERIMG");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTREAL");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTREQ");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORDATE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QRYCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHKBYDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHKBYLIST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERNUMSMKOR", 0);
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
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REALCNT", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQCNT");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REALCNT1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQCNT1", 1);
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelND = new System.Windows.Forms.Panel();
            this.uFLink = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridDetail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.uLblLastReqAnswerTime = new Infragistics.Win.Misc.UltraLabel();
            this.uChkEdGetFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridMain = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelAtt = new System.Windows.Forms.Panel();
            this.uLbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.uLbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.uLblNoActual = new Infragistics.Win.Misc.UltraLabel();
            this.uLblAttention = new Infragistics.Win.Misc.UltraLabel();
            this.panelOk = new System.Windows.Forms.Panel();
            this.uLblMail = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zvitColorLabel2 = new ZvitClientInterface.ZvitColorLabel();
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uCmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uCmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uDTEditorBegin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uDTEditorEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uBtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelND.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkEdGetFiles)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.panelAtt.SuspendLayout();
            this.panelOk.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
            this.ultraTabControl2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.zvitColorPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 1);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1004, 0);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1004, 0);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.AutoScroll = true;
            this.ultraTabPageControl1.Controls.Add(this.panelND);
            this.ultraTabPageControl1.Controls.Add(this.panel4);
            this.ultraTabPageControl1.Controls.Add(this.panel3);
            this.ultraTabPageControl1.Controls.Add(this.panelAtt);
            this.ultraTabPageControl1.Controls.Add(this.panelOk);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(764, 536);
            // 
            // panelND
            // 
            this.panelND.AutoSize = true;
            this.panelND.Controls.Add(this.uFLink);
            this.panelND.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelND.Location = new System.Drawing.Point(0, 505);
            this.panelND.MinimumSize = new System.Drawing.Size(200, 30);
            this.panelND.Name = "panelND";
            this.panelND.Padding = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.panelND.Size = new System.Drawing.Size(764, 31);
            this.panelND.TabIndex = 27;
            // 
            // uFLink
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uFLink.ActiveLinkAppearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uFLink.Appearance = appearance2;
            this.uFLink.AutoSize = true;
            this.uFLink.Dock = System.Windows.Forms.DockStyle.Top;
            appearance3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uFLink.LinkAppearance = appearance3;
            this.uFLink.Location = new System.Drawing.Point(20, 2);
            this.uFLink.Name = "uFLink";
            this.uFLink.Size = new System.Drawing.Size(724, 27);
            this.uFLink.TabIndex = 3;
            this.uFLink.TabStop = true;
            this.uFLink.Value = "<span style=\"font-weight:bold;\">Наступні дії: <br/></span><br/>";
            appearance4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uFLink.VisitedLinkAppearance = appearance4;
            this.uFLink.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.uFLink_LinkClicked);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gridDetail);
            this.panel4.Controls.Add(this.uLblLastReqAnswerTime);
            this.panel4.Controls.Add(this.uChkEdGetFiles);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 255);
            this.panel4.MinimumSize = new System.Drawing.Size(200, 150);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(20, 5, 40, 5);
            this.panel4.Size = new System.Drawing.Size(764, 250);
            this.panel4.TabIndex = 28;
            // 
            // gridDetail
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridDetail.DisplayLayout.Appearance = appearance5;
            this.gridDetail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance6.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance6;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance7.TextHAlignAsString = "Center";
            ultraGridColumn6.Format = "dd/MM/yyyy HH:mm";
            ultraGridColumn6.Header.Appearance = appearance7;
            ultraGridColumn6.Header.Caption = "Дата і час відправки запиту";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.MinWidth = 120;
            ultraGridColumn6.Width = 123;
            appearance8.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance8;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance9.TextHAlignAsString = "Center";
            ultraGridColumn7.Header.Appearance = appearance9;
            ultraGridColumn7.Header.Caption = "Номер запиту";
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.MinWidth = 100;
            ultraGridColumn7.Width = 102;
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.Width = 74;
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 87;
            appearance10.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn4.CellAppearance = appearance10;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn4.Header.Appearance = appearance11;
            ultraGridColumn4.Header.Caption = "Наявність витяга";
            ultraGridColumn4.Header.VisiblePosition = 7;
            ultraGridColumn4.MinWidth = 100;
            ultraGridColumn4.Width = 102;
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 76;
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 94;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn12.CellAppearance = appearance12;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance13;
            ultraGridColumn12.Header.Caption = "Кількість у MIVENO";
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn12.MinWidth = 130;
            ultraGridColumn12.Width = 133;
            appearance14.TextHAlignAsString = "Center";
            ultraGridColumn13.CellAppearance = appearance14;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance15.TextHAlignAsString = "Center";
            ultraGridColumn13.Header.Appearance = appearance15;
            ultraGridColumn13.Header.Caption = "Кількість відповідно до Витягів";
            ultraGridColumn13.Header.VisiblePosition = 9;
            ultraGridColumn13.MinWidth = 100;
            ultraGridColumn13.Width = 121;
            ultraGridColumn14.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance16.TextHAlignAsString = "Center";
            ultraGridColumn14.CellAppearance = appearance16;
            ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn14.Format = "dd/MM/yyyy";
            appearance17.TextHAlignAsString = "Center";
            ultraGridColumn14.Header.Appearance = appearance17;
            ultraGridColumn14.Header.Caption = "На дату";
            ultraGridColumn14.Header.VisiblePosition = 0;
            ultraGridColumn14.MinWidth = 100;
            ultraGridColumn14.Width = 104;
            ultraGridColumn15.Header.Caption = "REQUEST GOVQRY CODE";
            ultraGridColumn15.Header.VisiblePosition = 10;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 87;
            ultraGridColumn16.Header.Caption = "REQUEST CARDCODE";
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 87;
            ultraGridColumn17.Header.VisiblePosition = 12;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.Width = 78;
            ultraGridColumn18.Header.VisiblePosition = 13;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.Width = 87;
            ultraGridColumn19.Header.VisiblePosition = 14;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 50;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn4,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19});
            appearance18.TextHAlignAsString = "Center";
            ultraGridBand2.Header.Appearance = appearance18;
            ultraGridBand2.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.gridDetail.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridDetail.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.FontData.BoldAsString = "True";
            appearance19.TextHAlignAsString = "Left";
            this.gridDetail.DisplayLayout.CaptionAppearance = appearance19;
            this.gridDetail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.gridDetail.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridDetail.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.gridDetail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDetail.DisplayLayout.GroupByBox.Hidden = true;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridDetail.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.gridDetail.DisplayLayout.MaxColScrollRegions = 1;
            this.gridDetail.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridDetail.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridDetail.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.gridDetail.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridDetail.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridDetail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridDetail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDetail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.gridDetail.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridDetail.DisplayLayout.Override.CellAppearance = appearance26;
            this.gridDetail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridDetail.DisplayLayout.Override.CellPadding = 0;
            this.gridDetail.DisplayLayout.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.gridDetail.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlignAsString = "Left";
            this.gridDetail.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.gridDetail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDetail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.gridDetail.DisplayLayout.Override.RowAppearance = appearance29;
            this.gridDetail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridDetail.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.gridDetail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridDetail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridDetail.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridDetail.Location = new System.Drawing.Point(20, 5);
            this.gridDetail.MinimumSize = new System.Drawing.Size(150, 100);
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.Size = new System.Drawing.Size(704, 240);
            this.gridDetail.TabIndex = 26;
            this.gridDetail.Text = "Інформація по запитах на дату";
            this.gridDetail.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridDetail_InitializeRow);
            this.gridDetail.AfterRowActivate += new System.EventHandler(this.gridDetail_AfterRowActivate);
            // 
            // uLblLastReqAnswerTime
            // 
            this.uLblLastReqAnswerTime.AutoSize = true;
            this.uLblLastReqAnswerTime.Location = new System.Drawing.Point(304, 177);
            this.uLblLastReqAnswerTime.Name = "uLblLastReqAnswerTime";
            this.uLblLastReqAnswerTime.Size = new System.Drawing.Size(216, 14);
            this.uLblLastReqAnswerTime.TabIndex = 0;
            this.uLblLastReqAnswerTime.Text = "Дата і час отримання останнього витягу";
            this.uLblLastReqAnswerTime.Visible = false;
            // 
            // uChkEdGetFiles
            // 
            this.uChkEdGetFiles.AutoSize = true;
            this.uChkEdGetFiles.Location = new System.Drawing.Point(462, 471);
            this.uChkEdGetFiles.Name = "uChkEdGetFiles";
            this.uChkEdGetFiles.Size = new System.Drawing.Size(217, 17);
            this.uChkEdGetFiles.TabIndex = 21;
            this.uChkEdGetFiles.Text = "Отримати файли документів з ЄРПН";
            this.uChkEdGetFiles.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridMain);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 134);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(20, 0, 40, 0);
            this.panel3.Size = new System.Drawing.Size(764, 121);
            this.panel3.TabIndex = 27;
            // 
            // gridMain
            // 
            appearance31.BackColor = System.Drawing.SystemColors.Window;
            appearance31.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridMain.DisplayLayout.Appearance = appearance31;
            this.gridMain.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            appearance32.TextHAlignAsString = "Center";
            ultraGridColumn2.CellAppearance = appearance32;
            ultraGridColumn2.Header.Caption = "Кількість зареєстрованих документів у MIVENO";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 326;
            appearance33.TextHAlignAsString = "Center";
            ultraGridColumn3.CellAppearance = appearance33;
            ultraGridColumn3.Header.Caption = "Кількість документів відповідно до Витягів ЄРАН";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 308;
            ultraGridColumn5.Header.Caption = "";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.MaxWidth = 100;
            ultraGridColumn5.MinWidth = 20;
            ultraGridColumn5.Width = 51;
            ultraGridColumn20.Header.VisiblePosition = 4;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.Width = 50;
            ultraGridColumn21.Header.VisiblePosition = 5;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 50;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn5,
            ultraGridColumn20,
            ultraGridColumn21});
            this.gridMain.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridMain.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance34.FontData.BoldAsString = "True";
            appearance34.TextHAlignAsString = "Left";
            this.gridMain.DisplayLayout.CaptionAppearance = appearance34;
            this.gridMain.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance35.BorderColor = System.Drawing.SystemColors.Window;
            this.gridMain.DisplayLayout.GroupByBox.Appearance = appearance35;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridMain.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
            this.gridMain.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMain.DisplayLayout.GroupByBox.Hidden = true;
            appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance37.BackColor2 = System.Drawing.SystemColors.Control;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridMain.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
            this.gridMain.DisplayLayout.MaxColScrollRegions = 1;
            this.gridMain.DisplayLayout.MaxRowScrollRegions = 1;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            appearance38.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridMain.DisplayLayout.Override.ActiveCellAppearance = appearance38;
            appearance39.BackColor = System.Drawing.SystemColors.Highlight;
            appearance39.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridMain.DisplayLayout.Override.ActiveRowAppearance = appearance39;
            this.gridMain.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridMain.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridMain.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridMain.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridMain.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            this.gridMain.DisplayLayout.Override.CardAreaAppearance = appearance40;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            appearance41.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridMain.DisplayLayout.Override.CellAppearance = appearance41;
            this.gridMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridMain.DisplayLayout.Override.CellPadding = 0;
            appearance42.BackColor = System.Drawing.SystemColors.Control;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.gridMain.DisplayLayout.Override.GroupByRowAppearance = appearance42;
            appearance43.TextHAlignAsString = "Left";
            this.gridMain.DisplayLayout.Override.HeaderAppearance = appearance43;
            this.gridMain.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.BorderColor = System.Drawing.Color.Silver;
            this.gridMain.DisplayLayout.Override.RowAppearance = appearance44;
            this.gridMain.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance45.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridMain.DisplayLayout.Override.TemplateAddRowAppearance = appearance45;
            this.gridMain.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridMain.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridMain.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridMain.Location = new System.Drawing.Point(20, 0);
            this.gridMain.MaximumSize = new System.Drawing.Size(1000, 150);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(704, 121);
            this.gridMain.TabIndex = 1;
            this.gridMain.Text = "Інформація по звірці";
            // 
            // panelAtt
            // 
            this.panelAtt.AutoSize = true;
            this.panelAtt.Controls.Add(this.uLbl3);
            this.panelAtt.Controls.Add(this.uLbl2);
            this.panelAtt.Controls.Add(this.uLblNoActual);
            this.panelAtt.Controls.Add(this.uLblAttention);
            this.panelAtt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAtt.Location = new System.Drawing.Point(0, 24);
            this.panelAtt.MaximumSize = new System.Drawing.Size(1500, 170);
            this.panelAtt.MinimumSize = new System.Drawing.Size(2, 110);
            this.panelAtt.Name = "panelAtt";
            this.panelAtt.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
            this.panelAtt.Size = new System.Drawing.Size(764, 110);
            this.panelAtt.TabIndex = 27;
            // 
            // uLbl3
            // 
            this.uLbl3.AutoSize = true;
            this.uLbl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uLbl3.Location = new System.Drawing.Point(20, 54);
            this.uLbl3.MaximumSize = new System.Drawing.Size(0, 90);
            this.uLbl3.Name = "uLbl3";
            this.uLbl3.Size = new System.Drawing.Size(724, 51);
            this.uLbl3.TabIndex = 30;
            this.uLbl3.Text = "3";
            this.uLbl3.Visible = false;
            // 
            // uLbl2
            // 
            this.uLbl2.AutoSize = true;
            this.uLbl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLbl2.Location = new System.Drawing.Point(20, 40);
            this.uLbl2.Name = "uLbl2";
            this.uLbl2.Size = new System.Drawing.Size(724, 14);
            this.uLbl2.TabIndex = 29;
            this.uLbl2.Text = "2";
            this.uLbl2.Visible = false;
            // 
            // uLblNoActual
            // 
            this.uLblNoActual.AutoSize = true;
            this.uLblNoActual.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLblNoActual.Location = new System.Drawing.Point(20, 26);
            this.uLblNoActual.Name = "uLblNoActual";
            this.uLblNoActual.Size = new System.Drawing.Size(724, 14);
            this.uLblNoActual.TabIndex = 28;
            this.uLblNoActual.Text = "У Вас відсутній актуальний витяг на дату {0}. ";
            // 
            // uLblAttention
            // 
            appearance46.BackColor = System.Drawing.Color.Transparent;
            appearance46.FontData.BoldAsString = "True";
            appearance46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uLblAttention.Appearance = appearance46;
            this.uLblAttention.AutoSize = true;
            this.uLblAttention.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLblAttention.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uLblAttention.Location = new System.Drawing.Point(20, 5);
            this.uLblAttention.Name = "uLblAttention";
            this.uLblAttention.Size = new System.Drawing.Size(724, 21);
            this.uLblAttention.TabIndex = 26;
            this.uLblAttention.Text = "Увага!";
            this.uLblAttention.UseAppStyling = false;
            // 
            // panelOk
            // 
            this.panelOk.AutoSize = true;
            this.panelOk.Controls.Add(this.uLblMail);
            this.panelOk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOk.Location = new System.Drawing.Point(0, 0);
            this.panelOk.Name = "panelOk";
            this.panelOk.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
            this.panelOk.Size = new System.Drawing.Size(764, 24);
            this.panelOk.TabIndex = 27;
            // 
            // uLblMail
            // 
            this.uLblMail.AutoSize = true;
            this.uLblMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLblMail.Location = new System.Drawing.Point(20, 5);
            this.uLblMail.Name = "uLblMail";
            this.uLblMail.Size = new System.Drawing.Size(724, 14);
            this.uLblMail.TabIndex = 23;
            this.uLblMail.Text = "Відображена актуальна інформація за вказаний інтервал.";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.panel6);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(764, 536);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(764, 536);
            this.panel6.TabIndex = 0;
            // 
            // ultraTabControl2
            // 
            this.ultraTabControl2.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl2.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraTabControl2.Location = new System.Drawing.Point(0, 542);
            this.ultraTabControl2.Name = "ultraTabControl2";
            this.ultraTabControl2.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.ultraTabControl2.Size = new System.Drawing.Size(1008, 26);
            this.ultraTabControl2.TabIndex = 28;
            this.ultraTabControl2.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "zvirka";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Звірка документів з ЄРАН (спирт етиловий)";
            ultraTab2.Key = "juornal";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Журнал подій";
            this.ultraTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.ultraTabControl2.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl2_SelectedTabChanged);
            this.ultraTabControl2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraTabControl2_KeyDown);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1004, 0);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraTabControl1);
            this.panel1.Controls.Add(this.zvitColorLabel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(238, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(770, 542);
            this.panel1.TabIndex = 30;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(6, 6);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(764, 536);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.ultraTabControl1.TabIndex = 6;
            ultraTab.TabPage = this.ultraTabPageControl1;
            ultraTab.Text = "tab1";
            ultraTab3.TabPage = this.ultraTabPageControl2;
            ultraTab3.Text = "tab2";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab,
            ultraTab3});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(764, 536);
            // 
            // zvitColorLabel2
            // 
            appearance47.TextVAlignAsString = "Middle";
            this.zvitColorLabel2.Appearance = appearance47;
            this.zvitColorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel2.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel2.Name = "zvitColorLabel2";
            this.zvitColorLabel2.Size = new System.Drawing.Size(764, 6);
            this.zvitColorLabel2.TabIndex = 5;
            // 
            // zvitColorPanel1
            // 
            this.zvitColorPanel1.Controls.Add(this.panel2);
            this.zvitColorPanel1.Controls.Add(this.zvitColorLabel1);
            this.zvitColorPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitColorPanel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            this.zvitColorPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.zvitColorPanel1.Size = new System.Drawing.Size(238, 542);
            this.zvitColorPanel1.TabIndex = 29;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.uCmbMonth);
            this.panel2.Controls.Add(this.uCmbYear);
            this.panel2.Controls.Add(this.uDTEditorBegin);
            this.panel2.Controls.Add(this.uDTEditorEnd);
            this.panel2.Controls.Add(this.ultraOptionSet1);
            this.panel2.Controls.Add(this.uBtnRefresh);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(6, 29);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 507);
            this.panel2.TabIndex = 26;
            // 
            // uCmbMonth
            // 
            this.uCmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uCmbMonth.Enabled = false;
            this.uCmbMonth.Location = new System.Drawing.Point(5, 33);
            this.uCmbMonth.Name = "uCmbMonth";
            this.uCmbMonth.Size = new System.Drawing.Size(100, 21);
            this.uCmbMonth.TabIndex = 13;
            // 
            // uCmbYear
            // 
            this.uCmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uCmbYear.Enabled = false;
            this.uCmbYear.Location = new System.Drawing.Point(117, 33);
            this.uCmbYear.Name = "uCmbYear";
            this.uCmbYear.Size = new System.Drawing.Size(100, 21);
            this.uCmbYear.TabIndex = 14;
            // 
            // uDTEditorBegin
            // 
            this.uDTEditorBegin.Location = new System.Drawing.Point(5, 93);
            this.uDTEditorBegin.Name = "uDTEditorBegin";
            this.uDTEditorBegin.Size = new System.Drawing.Size(100, 21);
            this.uDTEditorBegin.TabIndex = 16;
            this.uDTEditorBegin.ValueChanged += new System.EventHandler(this.uDTEditorBegin_ValueChanged);
            // 
            // uDTEditorEnd
            // 
            this.uDTEditorEnd.Location = new System.Drawing.Point(117, 93);
            this.uDTEditorEnd.Name = "uDTEditorEnd";
            this.uDTEditorEnd.Size = new System.Drawing.Size(100, 21);
            this.uDTEditorEnd.TabIndex = 17;
            this.uDTEditorEnd.ValueChanged += new System.EventHandler(this.uDTEditorEnd_ValueChanged);
            // 
            // ultraOptionSet1
            // 
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet1.CheckedIndex = 1;
            valueListItem1.DataValue = "perPriod";
            valueListItem1.DisplayText = "За період";
            valueListItem2.DataValue = "perInterval";
            valueListItem2.DisplayText = "За інтервал";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ultraOptionSet1.ItemSpacingVertical = 40;
            this.ultraOptionSet1.Location = new System.Drawing.Point(3, -8);
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new System.Drawing.Size(161, 111);
            this.ultraOptionSet1.TabIndex = 2;
            this.ultraOptionSet1.Text = "За інтервал";
            this.ultraOptionSet1.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // uBtnRefresh
            // 
            this.uBtnRefresh.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.uBtnRefresh.Appearance.Options.UseFont = true;
            this.uBtnRefresh.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnRefresh.Location = new System.Drawing.Point(33, 136);
            this.uBtnRefresh.Name = "uBtnRefresh";
            this.uBtnRefresh.Size = new System.Drawing.Size(173, 29);
            this.uBtnRefresh.TabIndex = 0;
            this.uBtnRefresh.Text = "Оновити інформацію";
            this.uBtnRefresh.Click += new System.EventHandler(this.uBtnRefresh_Click);
            // 
            // zvitColorLabel1
            // 
            appearance48.ForeColor = System.Drawing.Color.Black;
            appearance48.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance48;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 6);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(226, 23);
            this.zvitColorLabel1.TabIndex = 1;
            this.zvitColorLabel1.Text = "Фільтр";
            // 
            // UCComparisonERANAlco
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitColorPanel1);
            this.Controls.Add(this.ultraTabControl2);
            this.Name = "UCComparisonERANAlco";
            this.Size = new System.Drawing.Size(1008, 568);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.panelND.ResumeLayout(false);
            this.panelND.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkEdGetFiles)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.panelAtt.ResumeLayout(false);
            this.panelAtt.PerformLayout();
            this.panelOk.ResumeLayout(false);
            this.panelOk.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).EndInit();
            this.ultraTabControl2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.zvitColorPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbMonth;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbYear;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorBegin;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorEnd;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
        private DevExpress.XtraEditors.SimpleButton uBtnRefresh;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.Panel panel6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel panelND;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uFLink;
        private System.Windows.Forms.Panel panel4;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDetail;
        private Infragistics.Win.Misc.UltraLabel uLblLastReqAnswerTime;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChkEdGetFiles;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridMain;
        private System.Windows.Forms.Panel panelAtt;
        private System.Windows.Forms.Panel panelOk;
        private Infragistics.Win.Misc.UltraLabel uLblMail;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel2;
        private Infragistics.Win.Misc.UltraLabel uLbl2;
        private Infragistics.Win.Misc.UltraLabel uLblNoActual;
        private Infragistics.Win.Misc.UltraLabel uLblAttention;
        private Infragistics.Win.Misc.UltraLabel uLbl3;
    }
}
