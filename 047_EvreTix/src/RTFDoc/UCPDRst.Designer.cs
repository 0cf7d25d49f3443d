namespace EvreTix.RTFDoc
{
    public partial class UCPDRst
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDRST", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCPDRst));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PCTTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPUREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("APPUREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NTUREADCNT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INSUMFACT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INSUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSUMFACT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OUTSUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDPA");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDPERSON");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMWITHOUTPDV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMPDV");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NNSTAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPARNN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODUSERNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DPADATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOGNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREAD", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTSNDTIME", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODENDS", 2, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OSSKL", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FLAGS", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PDVSTT", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("XCHGCODE", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAKLDATE", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FIRM_INN", 8);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNER_INN", 9);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("INSUM", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "INSUM", 17, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "INSUM", 17, true);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings2 = new Infragistics.Win.UltraWinGrid.SummarySettings("INSUMFACT", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "INSUMFACT", 16, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "INSUMFACT", 16, true);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings3 = new Infragistics.Win.UltraWinGrid.SummarySettings("OUTSUM", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "OUTSUM", 19, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OUTSUM", 19, true);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings4 = new Infragistics.Win.UltraWinGrid.SummarySettings("OUTSUMFACT", Infragistics.Win.UltraWinGrid.SummaryType.Formula, null, "OUTSUMFACT", 18, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "OUTSUMFACT", 18, true);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings5 = new Infragistics.Win.UltraWinGrid.SummarySettings("DOCSUM", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "DOCSUM", 6, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "DOCSUM", 6, true);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings6 = new Infragistics.Win.UltraWinGrid.SummarySettings("COUNT", Infragistics.Win.UltraWinGrid.SummaryType.Count, null, "CODE", 0, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "PEDRPOU", 4, true);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings7 = new Infragistics.Win.UltraWinGrid.SummarySettings("SUMWITHOUTPDV", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "SUMWITHOUTPDV", 25, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "SUMWITHOUTPDV", 25, true);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings8 = new Infragistics.Win.UltraWinGrid.SummarySettings("SUMPDV", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "SUMPDV", 26, true, "RDRST", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "SUMPDV", 26, true);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _tvParts_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override _tvStt_Override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("RDOPWAITRST", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POPEDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("POPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OPNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PCTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPENAME");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            this.ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsRst = new System.Windows.Forms.BindingSource(this.components);
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.tvParts = new Infragistics.Win.UltraWinTree.UltraTree();
            this.lvParts = new Infragistics.Win.UltraWinListView.UltraListView();
            this.lbDocTypes = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tvStt = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.panelOper = new System.Windows.Forms.Panel();
            this.propsSplitter = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.timerBlinkNew = new System.Windows.Forms.Timer(this.components);
            this.ugOpWaitRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bSOpWaitRst = new System.Windows.Forms.BindingSource(this.components);
            this.rDRSTDataTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRst)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvStt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugOpWaitRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSOpWaitRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDRSTDataTableBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ugRst
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugRst.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 14;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 56;
            ultraGridColumn3.Header.VisiblePosition = 4;
            ultraGridColumn3.MinWidth = 120;
            ultraGridColumn3.Width = 120;
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.MinWidth = 180;
            ultraGridColumn4.Width = 180;
            ultraGridColumn5.Header.VisiblePosition = 9;
            ultraGridColumn5.MinWidth = 150;
            ultraGridColumn5.Width = 150;
            ultraGridColumn6.Header.VisiblePosition = 11;
            ultraGridColumn6.MinWidth = 140;
            ultraGridColumn6.Width = 140;
            ultraGridColumn7.Header.VisiblePosition = 12;
            ultraGridColumn7.MinWidth = 90;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn7.Width = 90;
            ultraGridColumn8.Header.VisiblePosition = 10;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.MinWidth = 150;
            ultraGridColumn8.Width = 150;
            ultraGridColumn9.Header.VisiblePosition = 33;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.Width = 14;
            ultraGridColumn10.Header.VisiblePosition = 15;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.Width = 14;
            ultraGridColumn11.Header.VisiblePosition = 18;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.Width = 14;
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn12.MinWidth = 200;
            ultraGridColumn12.Width = 200;
            ultraGridColumn13.Header.VisiblePosition = 16;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.Width = 14;
            ultraGridColumn14.Header.VisiblePosition = 17;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.Width = 14;
            ultraGridColumn15.Header.VisiblePosition = 19;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 14;
            ultraGridColumn16.Header.VisiblePosition = 20;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.Width = 14;
            ultraGridColumn17.Header.VisiblePosition = 22;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.MinWidth = 100;
            ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn17.Width = 100;
            ultraGridColumn18.Header.VisiblePosition = 21;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.MinWidth = 100;
            ultraGridColumn18.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn18.Width = 100;
            ultraGridColumn19.Header.VisiblePosition = 25;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.MinWidth = 100;
            ultraGridColumn19.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn19.Width = 100;
            ultraGridColumn20.Header.VisiblePosition = 23;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.MinWidth = 100;
            ultraGridColumn20.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn20.Width = 100;
            ultraGridColumn21.Header.VisiblePosition = 24;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 14;
            ultraGridColumn22.Header.VisiblePosition = 26;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 14;
            ultraGridColumn23.Header.VisiblePosition = 28;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 14;
            ultraGridColumn24.Header.VisiblePosition = 27;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 14;
            ultraGridColumn25.Header.VisiblePosition = 31;
            ultraGridColumn25.MinWidth = 150;
            ultraGridColumn25.Width = 180;
            ultraGridColumn26.Header.VisiblePosition = 13;
            ultraGridColumn26.MinWidth = 150;
            ultraGridColumn26.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn26.Width = 150;
            ultraGridColumn27.Header.VisiblePosition = 14;
            ultraGridColumn27.MinWidth = 90;
            ultraGridColumn27.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Double;
            ultraGridColumn27.Width = 90;
            ultraGridColumn28.Header.VisiblePosition = 29;
            ultraGridColumn28.MinWidth = 100;
            ultraGridColumn29.Header.VisiblePosition = 30;
            ultraGridColumn29.MinWidth = 100;
            ultraGridColumn29.Width = 100;
            ultraGridColumn30.Header.VisiblePosition = 3;
            ultraGridColumn30.MinWidth = 130;
            ultraGridColumn30.Width = 130;
            ultraGridColumn31.Header.VisiblePosition = 6;
            ultraGridColumn31.MinWidth = 150;
            ultraGridColumn31.Width = 150;
            ultraGridColumn32.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn32.Header.ToolTipText = resources.GetString("resource.ToolTipText");
            ultraGridColumn32.Header.VisiblePosition = 32;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.MinWidth = 40;
            ultraGridColumn33.Header.VisiblePosition = 7;
            ultraGridColumn33.MinWidth = 110;
            ultraGridColumn34.Header.VisiblePosition = 34;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn35.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn35.DataType = typeof(System.Drawing.Bitmap);
            ultraGridColumn35.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn35.Header.VisiblePosition = 2;
            ultraGridColumn35.MaxWidth = 18;
            ultraGridColumn35.MinWidth = 18;
            ultraGridColumn35.Width = 18;
            ultraGridColumn36.DataType = typeof(System.DateTime);
            resources.ApplyResources(ultraGridColumn36, "ultraGridColumn46");
            ultraGridColumn36.Header.VisiblePosition = 35;
            ultraGridColumn36.Width = 180;
            resources.ApplyResources(ultraGridColumn36.Header, "ultraGridColumn46.Header");
            ultraGridColumn36.ForceApplyResources = "|Header";
            ultraGridColumn37.Header.VisiblePosition = 36;
            ultraGridColumn37.MinWidth = 280;
            ultraGridColumn38.Header.VisiblePosition = 37;
            ultraGridColumn39.Header.VisiblePosition = 38;
            ultraGridColumn39.Hidden = true;
            resources.ApplyResources(ultraGridColumn40.Header, "ultraGridColumn50.Header");
            ultraGridColumn40.Header.VisiblePosition = 39;
            ultraGridColumn40.ForceApplyResources = "Header";
            ultraGridColumn41.DataType = typeof(System.DateTime);
            ultraGridColumn41.Header.VisiblePosition = 40;
            ultraGridColumn41.Hidden = true;
            ultraGridColumn42.DataType = typeof(System.DateTime);
            ultraGridColumn42.Header.VisiblePosition = 41;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn43.Header.VisiblePosition = 42;
            ultraGridColumn43.Hidden = true;
            ultraGridColumn44.Header.VisiblePosition = 43;
            ultraGridColumn44.Hidden = true;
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
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44});
            ultraGridBand1.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance3.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance3.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            ultraGridBand1.Override.SummaryFooterAppearance = appearance3;
            ultraGridBand1.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            ultraGridBand1.Override.SummaryValueAppearance = appearance4;
            summarySettings1.DisplayFormat = "{0:0.00}";
            summarySettings1.GroupBySummaryValueAppearance = appearance5;
            summarySettings2.DisplayFormat = "{0:0.00}";
            summarySettings2.GroupBySummaryValueAppearance = appearance6;
            summarySettings3.DisplayFormat = "{0:0.00}";
            summarySettings3.GroupBySummaryValueAppearance = appearance7;
            summarySettings4.DisplayFormat = "{0:0.00}";
            summarySettings4.GroupBySummaryValueAppearance = appearance8;
            summarySettings5.DisplayFormat = "{0:0.00}";
            summarySettings5.GroupBySummaryValueAppearance = appearance9;
            summarySettings6.DisplayFormat = "Записів = {0}";
            summarySettings6.GroupBySummaryValueAppearance = appearance10;
            summarySettings7.DisplayFormat = "{0:0.00}";
            summarySettings7.GroupBySummaryValueAppearance = appearance11;
            summarySettings8.DisplayFormat = "{0:0.00}";
            summarySettings8.GroupBySummaryValueAppearance = appearance12;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1,
            summarySettings2,
            summarySettings3,
            summarySettings4,
            summarySettings5,
            summarySettings6,
            summarySettings7,
            summarySettings8});
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.ugRst.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRst.DisplayLayout.GroupByBox.Prompt = resources.GetString("ugRst.DisplayLayout.GroupByBox.Prompt");
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this.ugRst.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.ugRst.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugRst.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugRst.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this.ugRst.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
            this.ugRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRst.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugRst.DisplayLayout.Override.CellAppearance = appearance19;
            this.ugRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugRst.DisplayLayout.Override.CellPadding = 0;
            appearance20.BackColor = System.Drawing.SystemColors.Control;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.GroupByRowAppearance = appearance20;
            this.ugRst.DisplayLayout.Override.GroupByRowDescriptionMask = resources.GetString("resource.GroupByRowDescriptionMask");
            this.ugRst.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCells;
            this.ugRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugRst.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.Color.Silver;
            this.ugRst.DisplayLayout.Override.RowAppearance = appearance21;
            this.ugRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugRst.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
            this.ugRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRst.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRst.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            resources.ApplyResources(this.ugRst, "ugRst");
            this.ugRst.Name = "ugRst";
            this.ugRst.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugRst_InitializeRow);
            this.ugRst.AfterRowActivate += new System.EventHandler(this.ugRst_AfterRowActivate);
            this.ugRst.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugRst_BeforeRowActivate);
            this.ugRst.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugRst_AfterSelectChange);
            this.ugRst.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugRst_DoubleClickRow);
            this.ugRst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugRst_KeyDown);
            // 
            // bsRst
            // 
            this.bsRst.AllowNew = false;
            this.bsRst.DataSource = typeof(ZvitData.RTFDocDS.RDRSTDataTable);
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.tvParts);
            this.ultraPanel1.ClientArea.Controls.Add(this.lvParts);
            this.ultraPanel1.ClientArea.Controls.Add(this.lbDocTypes);
            this.ultraPanel1.ClientArea.Controls.Add(this.splitter1);
            this.ultraPanel1.ClientArea.Controls.Add(this.tvStt);
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // tvParts
            // 
            this.tvParts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.tvParts, "tvParts");
            this.tvParts.FullRowSelect = true;
            this.tvParts.HideSelection = false;
            this.tvParts.ImagePadding = 0;
            this.tvParts.Indent = 12;
            this.tvParts.Name = "tvParts";
            _tvParts_Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            _tvParts_Override.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
            _tvParts_Override.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.SelectNodeOnly;
            _tvParts_Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            _tvParts_Override.NodeDoubleClickAction = Infragistics.Win.UltraWinTree.NodeDoubleClickAction.ToggleExpansion;
            _tvParts_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _tvParts_Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            this.tvParts.Override = _tvParts_Override;
            this.tvParts.ShowLines = false;
            this.tvParts.ShowRootLines = false;
            this.tvParts.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.tvParts_AfterActivate);
            // 
            // lvParts
            // 
            this.lvParts.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.lvParts, "lvParts");
            this.lvParts.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.lvParts.ItemSettings.HideSelection = false;
            this.lvParts.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvParts.Name = "lvParts";
            this.lvParts.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvParts.ViewSettingsList.ImageSize = new System.Drawing.Size(16, 16);
            this.lvParts.ViewSettingsList.MultiColumn = false;
            this.lvParts.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvPart_ItemActivated);
            // 
            // lbDocTypes
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.BorderColor3DBase = System.Drawing.SystemColors.Control;
            this.lbDocTypes.Appearance = appearance2;
            this.lbDocTypes.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            resources.ApplyResources(this.lbDocTypes, "lbDocTypes");
            this.lbDocTypes.Name = "lbDocTypes";
            this.lbDocTypes.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // tvStt
            // 
            this.tvStt.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            resources.ApplyResources(this.tvStt, "tvStt");
            this.tvStt.FullRowSelect = true;
            this.tvStt.HideSelection = false;
            this.tvStt.ImagePadding = 0;
            this.tvStt.Indent = 12;
            this.tvStt.Name = "tvStt";
            _tvStt_Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            _tvStt_Override.AllowPaste = Infragistics.Win.DefaultableBoolean.False;
            _tvStt_Override.CellClickAction = Infragistics.Win.UltraWinTree.CellClickAction.SelectNodeOnly;
            _tvStt_Override.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
            _tvStt_Override.NodeDoubleClickAction = Infragistics.Win.UltraWinTree.NodeDoubleClickAction.ToggleExpansion;
            _tvStt_Override.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            _tvStt_Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.CheckOnExpand;
            this.tvStt.Override = _tvStt_Override;
            this.tvStt.ShowLines = false;
            this.tvStt.ShowRootLines = false;
            this.tvStt.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvStt_AfterSelect);
            // 
            // ultraLabel1
            // 
            appearance28.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance28.BorderColor3DBase = System.Drawing.SystemColors.Control;
            this.ultraLabel1.Appearance = appearance28;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.UseAppStyling = false;
            // 
            // panelOper
            // 
            resources.ApplyResources(this.panelOper, "panelOper");
            this.panelOper.Name = "panelOper";
            // 
            // propsSplitter
            // 
            resources.ApplyResources(this.propsSplitter, "propsSplitter");
            this.propsSplitter.Name = "propsSplitter";
            this.propsSplitter.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // timerBlinkNew
            // 
            this.timerBlinkNew.Interval = 800;
            this.timerBlinkNew.Tick += new System.EventHandler(this.timerBlinkNew_Tick);
            // 
            // ugOpWaitRst
            // 
            this.ugOpWaitRst.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn45.Header.VisiblePosition = 0;
            ultraGridColumn45.Hidden = true;
            ultraGridColumn45.Width = 14;
            ultraGridColumn46.Header.VisiblePosition = 1;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.Width = 56;
            ultraGridColumn47.Header.VisiblePosition = 3;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.MaxWidth = 100;
            ultraGridColumn47.Width = 100;
            ultraGridColumn48.Header.VisiblePosition = 7;
            ultraGridColumn48.MinWidth = 100;
            ultraGridColumn48.Width = 100;
            ultraGridColumn49.Header.VisiblePosition = 8;
            ultraGridColumn49.MinWidth = 200;
            ultraGridColumn49.Width = 200;
            ultraGridColumn50.Header.VisiblePosition = 2;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.Width = 14;
            ultraGridColumn51.Header.VisiblePosition = 5;
            ultraGridColumn51.MinWidth = 150;
            ultraGridColumn51.Width = 150;
            ultraGridColumn52.Header.VisiblePosition = 6;
            ultraGridColumn52.MinWidth = 200;
            ultraGridColumn52.Width = 200;
            ultraGridColumn53.Header.VisiblePosition = 9;
            ultraGridColumn53.Hidden = true;
            ultraGridColumn53.Width = 14;
            ultraGridColumn54.Header.VisiblePosition = 4;
            ultraGridColumn54.MinWidth = 200;
            ultraGridColumn54.Width = 200;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54});
            this.ugOpWaitRst.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugOpWaitRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOpWaitRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.Hidden = true;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.Prompt = resources.GetString("ugOpWaitRst.DisplayLayout.GroupByBox.Prompt");
            appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance25.BackColor2 = System.Drawing.SystemColors.Control;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugOpWaitRst.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
            this.ugOpWaitRst.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.ugOpWaitRst.DisplayLayout.MaxColScrollRegions = 1;
            this.ugOpWaitRst.DisplayLayout.MaxRowScrollRegions = 1;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugOpWaitRst.DisplayLayout.Override.ActiveCellAppearance = appearance26;
            appearance27.BackColor = System.Drawing.SystemColors.Highlight;
            appearance27.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugOpWaitRst.DisplayLayout.Override.ActiveRowAppearance = appearance27;
            this.ugOpWaitRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugOpWaitRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugOpWaitRst.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugOpWaitRst.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            this.ugOpWaitRst.DisplayLayout.Override.CardAreaAppearance = appearance29;
            appearance30.BorderColor = System.Drawing.Color.Silver;
            appearance30.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugOpWaitRst.DisplayLayout.Override.CellAppearance = appearance30;
            this.ugOpWaitRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugOpWaitRst.DisplayLayout.Override.CellPadding = 0;
            appearance31.BackColor = System.Drawing.SystemColors.Control;
            appearance31.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance31.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance31.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance31.BorderColor = System.Drawing.SystemColors.Window;
            this.ugOpWaitRst.DisplayLayout.Override.GroupByRowAppearance = appearance31;
            this.ugOpWaitRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugOpWaitRst.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.ugOpWaitRst.DisplayLayout.Override.RowAppearance = appearance32;
            this.ugOpWaitRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugOpWaitRst.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.ugOpWaitRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugOpWaitRst.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugOpWaitRst, "ugOpWaitRst");
            this.ugOpWaitRst.Name = "ugOpWaitRst";
            this.ugOpWaitRst.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugOpWaitRst_DoubleClickRow);
            // 
            // bSOpWaitRst
            // 
            this.bSOpWaitRst.AllowNew = false;
            // 
            // rDRSTDataTableBindingSource
            // 
            this.rDRSTDataTableBindingSource.DataSource = typeof(ZvitData.RTFDocDS.RDRSTDataTable);
            // 
            // UCPDRst
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugRst);
            this.Controls.Add(this.propsSplitter);
            this.Controls.Add(this.panelOper);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ugOpWaitRst);
            this.Name = "UCPDRst";
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRst)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tvStt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugOpWaitRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bSOpWaitRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDRSTDataTableBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
