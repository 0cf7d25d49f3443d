namespace BrineLorDoc.AccOpenClose
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinToolbars;
    using ZvitClientInterface;
    using EvreTix.Doc.DocProps;

    partial class UCAccOpenClose
    {
        #region Код, автоматическиge
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("YearTotals", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MONTH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MONTOTAL");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D1");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D2");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D3");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D4");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D5");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D6");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D7");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D8");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D9");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D10");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D11");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D12");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D13");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D14");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D15");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D16");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D17");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D18");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D19");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D20");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D21");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D22");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D23");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D24");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D25");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D26");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D27");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D28");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D29");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D30");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D31");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MONNAME");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("export");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCAccOpenClose));
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("print");
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("close");
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("caption");
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugYear = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsYearTotals = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsYearYearLbl = new System.Windows.Forms.ToolStripLabel();
            this.tsYearYear = new System.Windows.Forms.ToolStripComboBox();
            this.tsRstLbl = new System.Windows.Forms.ToolStripLabel();
            this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splNav = new System.Windows.Forms.Splitter();
            this.pnlRst = new System.Windows.Forms.Panel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.tcProps = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
            this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ugResponseData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.rtPropsText = new System.Windows.Forms.RichTextBox();
            this.lvPropsList = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ucPropsActions = new EvreTix.Doc.DocProps.UCPropsActions();
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbMgrProps = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pnlNav = new ZvitClientInterface.ZvitColorPanel();
            this.lvDocType = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lblDocType = new ZvitClientInterface.ZvitColorLabel();
            this.lvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.bsRespData = new System.Windows.Forms.BindingSource(this.components);
            this.pnlTotals = new System.Windows.Forms.Panel();
            this.tcRstProps = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tcTotals = new Infragistics.Win.UltraWinTabControl.UltraTabStripControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tcContent = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsYearTotals)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.pnlRst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).BeginInit();
            this.tcProps.SuspendLayout();
            this.ultraTabSharedControlsPage4.SuspendLayout();
            this.ultraTabSharedControlsPage2_Fill_Panel.ClientArea.SuspendLayout();
            this.ultraTabSharedControlsPage2_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugResponseData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPropsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).BeginInit();
            this.pnlNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvDocType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRespData)).BeginInit();
            this.pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcRstProps)).BeginInit();
            this.tcRstProps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcTotals)).BeginInit();
            this.tcTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcContent)).BeginInit();
            this.tcContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(((Control)(this.ugYear)));
            this.ultraTabPageControl1.Controls.Add(((Control)(this.toolStrip1)));
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(717, 452);
            // 
            // ugYear
            // 
            this.ugYear.DataSource = this.bsYearTotals;
            ultraGridColumn1.Header.VisiblePosition = 3;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 67;
            ultraGridColumn2.Header.VisiblePosition = 4;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 69;
            ultraGridColumn3.Header.Caption = "Стан";
            ultraGridColumn3.Header.Fixed = true;
            ultraGridColumn3.Header.VisiblePosition = 1;
            ultraGridColumn3.Width = 176;
            appearance1.TextHAlignAsString = "Right";
            ultraGridColumn4.CellAppearance = appearance1;
            ultraGridColumn4.Header.Caption = "Всього";
            ultraGridColumn4.Header.Fixed = true;
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.MaxWidth = 56;
            ultraGridColumn4.MinWidth = 56;
            ultraGridColumn4.RowLayoutColumnInfo.OriginX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
            ultraGridColumn4.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(63, 0);
            ultraGridColumn4.RowLayoutColumnInfo.PreferredLabelSize = new System.Drawing.Size(0, 40);
            ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn4.RowLayoutColumnInfo.SpanY = 4;
            ultraGridColumn4.Width = 56;
            appearance2.TextHAlignAsString = "Right";
            ultraGridColumn5.CellAppearance = appearance2;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn5.Width = 47;
            appearance3.TextHAlignAsString = "Right";
            ultraGridColumn6.CellAppearance = appearance3;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn6.Width = 10;
            appearance4.TextHAlignAsString = "Right";
            ultraGridColumn7.CellAppearance = appearance4;
            ultraGridColumn7.Header.VisiblePosition = 7;
            ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn7.Width = 13;
            appearance5.TextHAlignAsString = "Right";
            ultraGridColumn8.CellAppearance = appearance5;
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn8.Width = 10;
            appearance6.TextHAlignAsString = "Right";
            ultraGridColumn9.CellAppearance = appearance6;
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn9.Width = 10;
            appearance7.TextHAlignAsString = "Right";
            ultraGridColumn10.CellAppearance = appearance7;
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn10.Width = 14;
            appearance8.TextHAlignAsString = "Right";
            ultraGridColumn11.CellAppearance = appearance8;
            ultraGridColumn11.Header.VisiblePosition = 11;
            ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn11.Width = 36;
            appearance9.TextHAlignAsString = "Right";
            ultraGridColumn12.CellAppearance = appearance9;
            ultraGridColumn12.Header.VisiblePosition = 12;
            ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn12.Width = 23;
            appearance10.TextHAlignAsString = "Right";
            ultraGridColumn13.CellAppearance = appearance10;
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn13.Width = 17;
            appearance11.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance11;
            ultraGridColumn14.Header.VisiblePosition = 14;
            ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(24, 0);
            ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn14.Width = 17;
            appearance12.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance12;
            ultraGridColumn15.Header.VisiblePosition = 15;
            ultraGridColumn15.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(21, 0);
            ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn15.Width = 17;
            appearance13.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance13;
            ultraGridColumn16.Header.VisiblePosition = 16;
            ultraGridColumn16.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(25, 0);
            ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn16.Width = 14;
            appearance14.TextHAlignAsString = "Right";
            ultraGridColumn17.CellAppearance = appearance14;
            ultraGridColumn17.Header.VisiblePosition = 17;
            ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn17.Width = 17;
            appearance15.TextHAlignAsString = "Right";
            ultraGridColumn18.CellAppearance = appearance15;
            ultraGridColumn18.Header.VisiblePosition = 18;
            ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn18.Width = 14;
            appearance16.TextHAlignAsString = "Right";
            ultraGridColumn19.CellAppearance = appearance16;
            ultraGridColumn19.Header.VisiblePosition = 19;
            ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn19.Width = 14;
            appearance17.TextHAlignAsString = "Right";
            ultraGridColumn20.CellAppearance = appearance17;
            ultraGridColumn20.Header.VisiblePosition = 20;
            ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn20.Width = 13;
            appearance18.TextHAlignAsString = "Right";
            ultraGridColumn21.CellAppearance = appearance18;
            ultraGridColumn21.Header.VisiblePosition = 21;
            ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn21.Width = 14;
            appearance19.TextHAlignAsString = "Right";
            ultraGridColumn22.CellAppearance = appearance19;
            ultraGridColumn22.Header.VisiblePosition = 22;
            ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn22.Width = 11;
            appearance20.TextHAlignAsString = "Right";
            ultraGridColumn23.CellAppearance = appearance20;
            ultraGridColumn23.Header.VisiblePosition = 23;
            ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn23.Width = 13;
            appearance21.TextHAlignAsString = "Right";
            ultraGridColumn24.CellAppearance = appearance21;
            ultraGridColumn24.Header.VisiblePosition = 24;
            ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn24.Width = 11;
            appearance22.TextHAlignAsString = "Right";
            ultraGridColumn25.CellAppearance = appearance22;
            ultraGridColumn25.Header.VisiblePosition = 25;
            ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn25.Width = 13;
            appearance23.TextHAlignAsString = "Right";
            ultraGridColumn26.CellAppearance = appearance23;
            ultraGridColumn26.Header.VisiblePosition = 26;
            ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn26.Width = 11;
            appearance24.TextHAlignAsString = "Right";
            ultraGridColumn27.CellAppearance = appearance24;
            ultraGridColumn27.Header.VisiblePosition = 27;
            ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn27.Width = 11;
            appearance25.TextHAlignAsString = "Right";
            ultraGridColumn28.CellAppearance = appearance25;
            ultraGridColumn28.Header.VisiblePosition = 28;
            ultraGridColumn28.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn28.Width = 11;
            appearance26.TextHAlignAsString = "Right";
            ultraGridColumn29.CellAppearance = appearance26;
            ultraGridColumn29.Header.VisiblePosition = 29;
            ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn29.Width = 11;
            appearance27.TextHAlignAsString = "Right";
            ultraGridColumn30.CellAppearance = appearance27;
            ultraGridColumn30.Header.VisiblePosition = 30;
            ultraGridColumn30.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn30.Width = 11;
            appearance28.TextHAlignAsString = "Right";
            ultraGridColumn31.CellAppearance = appearance28;
            ultraGridColumn31.Header.VisiblePosition = 31;
            ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn31.Width = 11;
            appearance29.TextHAlignAsString = "Right";
            ultraGridColumn32.CellAppearance = appearance29;
            ultraGridColumn32.Header.VisiblePosition = 32;
            ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn32.Width = 10;
            appearance30.TextHAlignAsString = "Right";
            ultraGridColumn33.CellAppearance = appearance30;
            ultraGridColumn33.Header.VisiblePosition = 33;
            ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn33.Width = 11;
            appearance31.TextHAlignAsString = "Right";
            ultraGridColumn34.CellAppearance = appearance31;
            ultraGridColumn34.Header.VisiblePosition = 34;
            ultraGridColumn34.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn34.Width = 10;
            appearance32.TextHAlignAsString = "Right";
            ultraGridColumn35.CellAppearance = appearance32;
            ultraGridColumn35.Header.VisiblePosition = 35;
            ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
            ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
            ultraGridColumn35.Width = 27;
            ultraGridColumn36.Header.Caption = "Місяць";
            ultraGridColumn36.Header.Fixed = true;
            ultraGridColumn36.Header.VisiblePosition = 0;
            ultraGridColumn36.Width = 150;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36});
            ultraGridBand1.Override.BorderStyleSummaryValue = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand1.Override.FixedCellSeparatorColor = System.Drawing.Color.Transparent;
            ultraGridBand1.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None;
            ultraGridBand1.Override.FixedRowIndicator = Infragistics.Win.UltraWinGrid.FixedRowIndicator.None;
            ultraGridBand1.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.BackColor2 = System.Drawing.SystemColors.Window;
            appearance33.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            appearance33.BorderColor2 = System.Drawing.SystemColors.Window;
            appearance33.BorderColor3DBase = System.Drawing.SystemColors.Window;
            ultraGridBand1.Override.SummaryValueAppearance = appearance33;
            ultraGridBand1.SummaryFooterCaption = "Всього з початку року";
            this.ugYear.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugYear.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugYear.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugYear.DisplayLayout.MaxColScrollRegions = 1;
            this.ugYear.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugYear.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugYear.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugYear.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugYear.DisplayLayout.Override.BorderStyleSummaryValue = Infragistics.Win.UIElementBorderStyle.None;
            this.ugYear.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugYear.DisplayLayout.Override.FixedHeaderIndicator = Infragistics.Win.UltraWinGrid.FixedHeaderIndicator.None;
            this.ugYear.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.ugYear.DisplayLayout.Override.RowAppearance = appearance34;
            this.ugYear.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugYear.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugYear.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugYear.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugYear.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugYear.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.Bottom;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.ugYear.DisplayLayout.Override.SummaryFooterAppearance = appearance35;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.FontData.SizeInPoints = 10F;
            this.ugYear.DisplayLayout.Override.SummaryFooterCaptionAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            appearance37.BorderColor2 = System.Drawing.SystemColors.Window;
            appearance37.BorderColor3DBase = System.Drawing.SystemColors.Window;
            this.ugYear.DisplayLayout.Override.SummaryValueAppearance = appearance37;
            this.ugYear.DisplayLayout.UseFixedHeaders = true;
            this.ugYear.Dock = DockStyle.Fill;
            this.ugYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugYear.Location = new System.Drawing.Point(0, 27);
            this.ugYear.Name = "ugYear";
            this.ugYear.Size = new System.Drawing.Size(717, 425);
            this.ugYear.TabIndex = 0;
            this.ugYear.Text = "ultraGrid1";
            this.ugYear.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugYear_InitializeLayout);
            this.ugYear.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugYear_InitializeRow);
            this.ugYear.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugYear_DoubleClickCell);
            // 
            // bsYearTotals
            // 
            this.bsYearTotals.DataMember = "YearTotals";
            this.bsYearTotals.DataSource = typeof(MelleLia.AccOpenDS);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsYearYearLbl,
            this.tsYearYear,
            this.tsRstLbl,
            this.tsComboPeriod,
            this.tsComboYear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(717, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsYearYearLbl
            // 
            this.tsYearYearLbl.Name = "tsYearYearLbl";
            this.tsYearYearLbl.Size = new System.Drawing.Size(30, 24);
            this.tsYearYearLbl.Text = "Рік";
            // 
            // tsYearYear
            // 
            this.tsYearYear.Name = "tsYearYear";
            this.tsYearYear.Size = new System.Drawing.Size(121, 27);
            this.tsYearYear.TextChanged += new System.EventHandler(this.tsYearYear_TextChanged);
            // 
            // tsRstLbl
            // 
            this.tsRstLbl.Name = "tsRstLbl";
            this.tsRstLbl.Size = new System.Drawing.Size(59, 24);
            this.tsRstLbl.Text = "Період";
            // 
            // tsComboPeriod
            // 
            this.tsComboPeriod.Name = "tsComboPeriod";
            this.tsComboPeriod.Size = new System.Drawing.Size(121, 27);
            this.tsComboPeriod.TextChanged += new System.EventHandler(this.tsComboPeriod_TextChanged);
            // 
            // tsComboYear
            // 
            this.tsComboYear.Name = "tsComboYear";
            this.tsComboYear.Size = new System.Drawing.Size(121, 27);
            this.tsComboYear.TextChanged += new System.EventHandler(this.tsComboPeriod_TextChanged);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(((Control)(this.splNav)));
            this.ultraTabPageControl2.Controls.Add(((Control)(this.pnlRst)));
            this.ultraTabPageControl2.Controls.Add(((Control)(this.pnlNav)));
            this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(717, 452);
            // 
            // splNav
            // 
            this.splNav.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splNav.Location = new System.Drawing.Point(200, 0);
            this.splNav.Name = "splNav";
            this.splNav.Size = new System.Drawing.Size(3, 452);
            this.splNav.TabIndex = 10;
            this.splNav.TabStop = false;
            // 
            // pnlRst
            // 
            this.pnlRst.Controls.Add(((Control)(this.splitter3)));
            this.pnlRst.Controls.Add(((Control)(this.tcProps)));
            this.pnlRst.Dock = DockStyle.Fill;
            this.pnlRst.Location = new System.Drawing.Point(200, 0);
            this.pnlRst.Name = "pnlRst";
            this.pnlRst.Padding = new Padding(6, 0, 0, 0);
            this.pnlRst.Size = new System.Drawing.Size(517, 452);
            this.pnlRst.TabIndex = 1;
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitter3.Dock = DockStyle.Bottom;
            this.splitter3.Location = new System.Drawing.Point(6, 231);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(511, 3);
            this.splitter3.TabIndex = 5;
            this.splitter3.TabStop = false;
            this.splitter3.Visible = false;
            // 
            // tcProps
            // 
            this.tcProps.Controls.Add(((Control)(this.ultraTabSharedControlsPage4)));
            this.tcProps.Dock = DockStyle.Bottom;
            this.tcProps.Location = new System.Drawing.Point(6, 234);
            this.tcProps.Name = "tcProps";
            this.tcProps.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.ultraTabSharedControlsPage2_Fill_Panel,
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left,
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right,
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left,
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right,
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom,
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom,
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top,
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top});
            this.tcProps.SharedControlsPage = this.ultraTabSharedControlsPage4;
            this.tcProps.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcProps.Size = new System.Drawing.Size(511, 218);
            this.tcProps.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2013;
            appearance38.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tcProps.TabHeaderAreaAppearance = appearance38;
            this.tcProps.TabIndex = 4;
            this.tcProps.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.Key = "actions";
            ultraTab1.Text = "Наступні дії";
            ultraTab2.Key = "props";
            ultraTab2.Text = "Властивості";
            ultraTab3.Key = "errors";
            ultraTab3.Text = "Протокол перевірки";
            this.tcProps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tcProps.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2003;
            this.tcProps.Visible = false;
            this.tcProps.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcProps_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage4
            // 
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this.ultraTabSharedControlsPage2_Fill_Panel)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top)));
            this.ultraTabSharedControlsPage4.Controls.Add(((Control)(this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top)));
            this.ultraTabSharedControlsPage4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabSharedControlsPage4.Name = "ultraTabSharedControlsPage4";
            this.ultraTabSharedControlsPage4.Size = new System.Drawing.Size(511, 218);
            // 
            // ultraTabSharedControlsPage2_Fill_Panel
            //
            // 
            // ultraTabSharedControlsPage2_Fill_Panel.ClientArea
            // 
            this.ultraTabSharedControlsPage2_Fill_Panel.ClientArea.Controls.Add(((Control)(this.ugResponseData)));
            this.ultraTabSharedControlsPage2_Fill_Panel.ClientArea.Controls.Add(((Control)(this.rtPropsText)));
            this.ultraTabSharedControlsPage2_Fill_Panel.ClientArea.Controls.Add(((Control)(this.lvPropsList)));
            this.ultraTabSharedControlsPage2_Fill_Panel.ClientArea.Controls.Add(((Control)(this.ucPropsActions)));
            this.ultraTabSharedControlsPage2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ultraTabSharedControlsPage2_Fill_Panel.Dock = DockStyle.Fill;
            this.ultraTabSharedControlsPage2_Fill_Panel.Location = new System.Drawing.Point(0, 62);
            this.ultraTabSharedControlsPage2_Fill_Panel.Name = "ultraTabSharedControlsPage2_Fill_Panel";
            this.ultraTabSharedControlsPage2_Fill_Panel.Size = new System.Drawing.Size(511, 156);
            this.ultraTabSharedControlsPage2_Fill_Panel.TabIndex = 0;
            // 
            // ugResponseData
            // 
            this.ugResponseData.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugResponseData.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugResponseData.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugResponseData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugResponseData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugResponseData.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugResponseData.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugResponseData.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugResponseData.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugResponseData.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.ugResponseData.DisplayLayout.Override.RowAppearance = appearance39;
            this.ugResponseData.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugResponseData.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugResponseData.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugResponseData.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugResponseData.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugResponseData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ugResponseData.Location = new System.Drawing.Point(328, 8);
            this.ugResponseData.Name = "ugResponseData";
            this.ugResponseData.Size = new System.Drawing.Size(176, 80);
            this.ugResponseData.TabIndex = 11;
            this.ugResponseData.Text = "ultraGrid1";
            this.ugResponseData.VisibleChanged += new System.EventHandler(this.ugRespData_VisibleChanged);
            // 
            // rtPropsText
            // 
            this.rtPropsText.BackColor = System.Drawing.SystemColors.Window;
            this.rtPropsText.BorderStyle = BorderStyle.None;
            this.rtPropsText.Location = new System.Drawing.Point(320, 56);
            this.rtPropsText.Name = "rtPropsText";
            this.rtPropsText.ReadOnly = true;
            this.rtPropsText.Size = new System.Drawing.Size(100, 96);
            this.rtPropsText.TabIndex = 10;
            this.rtPropsText.Text = "";
            // 
            // lvPropsList
            // 
            this.lvPropsList.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvPropsList.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvPropsList.ItemSettings.HideSelection = false;
            this.lvPropsList.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvPropsList.Location = new System.Drawing.Point(168, 48);
            this.lvPropsList.Name = "lvPropsList";
            this.lvPropsList.Size = new System.Drawing.Size(121, 97);
            this.lvPropsList.TabIndex = 9;
            this.lvPropsList.Text = "ultraListView1";
            this.lvPropsList.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvPropsList.ViewSettingsList.MultiColumn = false;
            // 
            // ucPropsActions
            // 
            this.ucPropsActions.ActionCaption = "";
            this.ucPropsActions.IsDoc = false;
            this.ucPropsActions.Location = new System.Drawing.Point(16, 48);
            this.ucPropsActions.Name = "ucPropsActions";
            this.ucPropsActions.Size = new System.Drawing.Size(100, 40);
            this.ucPropsActions.StateCaption = "";
            this.ucPropsActions.StateLabelText = "Стан звіту:";
            this.ucPropsActions.TabIndex = 8;
            this.ucPropsActions.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.ucPropsActions_LinkClicked);
            // 
            // _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left
            // 
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 62);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.Name = "_ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left";
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 156);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgrProps;
            // 
            // tbMgrProps
            // 
            this.tbMgrProps.DesignerFlags = 0;
            this.tbMgrProps.DockWithinContainer = this.ultraTabSharedControlsPage4;
            this.tbMgrProps.LockToolbars = true;
            this.tbMgrProps.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool17,
            labelTool1,
            buttonTool13});
            ultraToolbar1.Text = "UltraToolbar2";
            this.tbMgrProps.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.tbMgrProps.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tbMgrProps.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.tbMgrProps.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.tbMgrProps.ToolbarSettings.PaddingLeft = 8;
            appearance40.Image = ((object)(resources.GetObject("appearance39.Image")));
            buttonTool15.SharedProps.AppearancesSmall.Appearance = appearance40;
            buttonTool15.SharedPropsInternal.Enabled = false;
            appearance41.Image = ((object)(resources.GetObject("appearance40.Image")));
            buttonTool16.SharedProps.AppearancesSmall.Appearance = appearance41;
            buttonTool16.SharedPropsInternal.Enabled = false;
            appearance42.Image = ((object)(resources.GetObject("appearance41.Image")));
            buttonTool12.SharedProps.AppearancesSmall.Appearance = appearance42;
            buttonTool12.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance43.TextHAlignAsString = "Left";
            labelTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
            appearance44.TextHAlignAsString = "Left";
            labelTool2.SharedProps.AppearancesSmall.Appearance = appearance44;
            labelTool2.SharedPropsInternal.Spring = true;
            this.tbMgrProps.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            buttonTool12,
            labelTool2});
            this.tbMgrProps.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgrProps_ToolClick);
            // 
            // _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right
            // 
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(511, 62);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.Name = "_ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right";
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 156);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left
            // 
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(154)))));
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 62);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.Name = "_ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left";
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 156);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right
            // 
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(154)))));
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(511, 62);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.Name = "_ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right";
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 156);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 218);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.Name = "_ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom";
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(511, 0);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom
            // 
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(154)))));
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 218);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.Name = "_ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom";
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(511, 0);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top
            // 
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(154)))));
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 31);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.Name = "_ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top";
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(511, 31);
            this._ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgrProps;
            // 
            // _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top
            // 
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(154)))));
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.Name = "_ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top";
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(511, 31);
            this._ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgrProps;
            // 
            // pnlNav
            // 
            this.pnlNav.Controls.Add(((Control)(this.lvDocType)));
            this.pnlNav.Controls.Add(((Control)(this.lblDocType)));
            this.pnlNav.Controls.Add(((Control)(this.lvNav)));
            this.pnlNav.Controls.Add(((Control)(this.ultraLabel1)));
            this.pnlNav.Dock = DockStyle.Left;
            this.pnlNav.Location = new System.Drawing.Point(0, 0);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Padding = new Padding(6);
            this.pnlNav.Size = new System.Drawing.Size(200, 452);
            this.pnlNav.TabIndex = 0;
            // 
            // lvDocType
            // 
            this.lvDocType.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvDocType.Dock = DockStyle.Fill;
            this.lvDocType.ImageTransparentColor = System.Drawing.Color.White;
            this.lvDocType.ItemSettings.DefaultImage = ((System.Drawing.Image)(resources.GetObject("lvDocType.ItemSettings.DefaultImage")));
            this.lvDocType.ItemSettings.HideSelection = false;
            this.lvDocType.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvDocType.Location = new System.Drawing.Point(6, 268);
            this.lvDocType.Name = "lvDocType";
            this.lvDocType.Size = new System.Drawing.Size(188, 178);
            this.lvDocType.TabIndex = 10;
            this.lvDocType.Text = "ultraListView1";
            this.lvDocType.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvDocType.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvDocType.ViewSettingsList.MultiColumn = false;
            this.lvDocType.Visible = false;
            this.lvDocType.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvDocType_ItemActivated);
            // 
            // lblDocType
            // 
            appearance45.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance45.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance45.FontData.SizeInPoints = 10F;
            this.lblDocType.Appearance = appearance45;
            this.lblDocType.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.lblDocType.Dock = DockStyle.Top;
            this.lblDocType.Location = new System.Drawing.Point(6, 246);
            this.lblDocType.Name = "lblDocType";
            this.lblDocType.Size = new System.Drawing.Size(188, 22);
            this.lblDocType.TabIndex = 11;
            this.lblDocType.Text = "Тип документа";
            this.lblDocType.UseAppStyling = false;
            this.lblDocType.Visible = false;
            // 
            // lvNav
            // 
            this.lvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvNav.Dock = DockStyle.Top;
            this.lvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.lvNav.ItemSettings.DefaultImage = ((System.Drawing.Image)(resources.GetObject("lvNav.ItemSettings.DefaultImage")));
            this.lvNav.ItemSettings.HideSelection = false;
            this.lvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvNav.Location = new System.Drawing.Point(6, 28);
            this.lvNav.Name = "lvNav";
            this.lvNav.Size = new System.Drawing.Size(188, 218);
            this.lvNav.TabIndex = 8;
            this.lvNav.Text = "ultraListView1";
            this.lvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvNav.ViewSettingsList.MultiColumn = false;
            this.lvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvNav_ItemActivated);
            this.lvNav.Resize += new System.EventHandler(this.lvNav_Resize);
            // 
            // ultraLabel1
            // 
            appearance46.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance46.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance46.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance46;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ultraLabel1.Dock = DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(188, 22);
            this.ultraLabel1.TabIndex = 9;
            this.ultraLabel1.Text = "Стан";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // bsRespData
            // 
            this.bsRespData.DataSource = typeof(MelleLia.AccOpenCloseRstDS.DPI20401_TABDataTable);
            // 
            // pnlTotals
            // 
            this.pnlTotals.Controls.Add(((Control)(this.tcRstProps)));
            this.pnlTotals.Controls.Add(((Control)(this.tcTotals)));
            this.pnlTotals.Dock = DockStyle.Bottom;
            this.pnlTotals.Location = new System.Drawing.Point(0, 452);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(717, 21);
            this.pnlTotals.TabIndex = 4;
            // 
            // tcRstProps
            // 
            this.tcRstProps.Controls.Add(((Control)(this.ultraTabSharedControlsPage3)));
            this.tcRstProps.Dock = DockStyle.Fill;
            this.tcRstProps.Location = new System.Drawing.Point(136, 0);
            this.tcRstProps.Name = "tcRstProps";
            this.tcRstProps.SharedControlsPage = this.ultraTabSharedControlsPage3;
            this.tcRstProps.Size = new System.Drawing.Size(581, 21);
            this.tcRstProps.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.WhenSelectedOrHotTracked;
            this.tcRstProps.TabIndex = 1;
            this.tcRstProps.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab4.Key = "actions";
            ultraTab4.Text = "Наступні дії";
            ultraTab5.Key = "props";
            ultraTab5.Text = "Властивості";
            ultraTab6.Key = "errors";
            ultraTab6.Text = "Протокол перевірки";
            this.tcRstProps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.tcRstProps.Visible = false;
            this.tcRstProps.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcRstProps_ActiveTabChanged);
            this.tcRstProps.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tcRstProps_MouseClick);
            // 
            // ultraTabSharedControlsPage3
            // 
            this.ultraTabSharedControlsPage3.Location = new System.Drawing.Point(1, 1);
            this.ultraTabSharedControlsPage3.Name = "ultraTabSharedControlsPage3";
            this.ultraTabSharedControlsPage3.Size = new System.Drawing.Size(577, 0);
            // 
            // tcTotals
            // 
            this.tcTotals.Controls.Add(((Control)(this.ultraTabSharedControlsPage2)));
            this.tcTotals.Dock = DockStyle.Left;
            this.tcTotals.Location = new System.Drawing.Point(0, 0);
            this.tcTotals.Name = "tcTotals";
            this.tcTotals.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcTotals.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.tcTotals.Size = new System.Drawing.Size(136, 21);
            this.tcTotals.TabIndex = 0;
            this.tcTotals.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab7.Key = "Year";
            ultraTab7.Text = "Рік";
            ultraTab8.Key = "Rst";
            ultraTab8.Text = "Реєстр";
            this.tcTotals.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab7,
            ultraTab8});
            this.tcTotals.TabsPerRow = 1;
            this.tcTotals.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcTotals_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(1, 1);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(132, 0);
            // 
            // tcContent
            // 
            this.tcContent.Controls.Add(((Control)(this.ultraTabSharedControlsPage1)));
            this.tcContent.Controls.Add(((Control)(this.ultraTabPageControl1)));
            this.tcContent.Controls.Add(((Control)(this.ultraTabPageControl2)));
            this.tcContent.Dock = DockStyle.Fill;
            this.tcContent.Location = new System.Drawing.Point(0, 0);
            this.tcContent.Name = "tcContent";
            this.tcContent.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcContent.Size = new System.Drawing.Size(717, 452);
            this.tcContent.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2013;
            this.tcContent.TabIndex = 5;
            ultraTab9.Key = "Year";
            ultraTab9.TabPage = this.ultraTabPageControl1;
            ultraTab9.Text = "tab1";
            ultraTab10.Key = "Rst";
            ultraTab10.TabPage = this.ultraTabPageControl2;
            ultraTab10.Text = "tab2";
            this.tcContent.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab9,
            ultraTab10});
            this.tcContent.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcContent_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(717, 452);
            // 
            // UCAccOpenClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(((Control)(this.tcContent)));
            this.Controls.Add(((Control)(this.pnlTotals)));
            this.Name = "UCAccOpenClose";
            this.Size = new System.Drawing.Size(717, 473);
            this.Load += new System.EventHandler(this.UCAccOpenClose_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsYearTotals)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.pnlRst.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcProps)).EndInit();
            this.tcProps.ResumeLayout(false);
            this.ultraTabSharedControlsPage4.ResumeLayout(false);
            this.ultraTabSharedControlsPage2_Fill_Panel.ClientArea.ResumeLayout(false);
            this.ultraTabSharedControlsPage2_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugResponseData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvPropsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgrProps)).EndInit();
            this.pnlNav.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvDocType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRespData)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcRstProps)).EndInit();
            this.tcRstProps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcTotals)).EndInit();
            this.tcTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcContent)).EndInit();
            this.tcContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
