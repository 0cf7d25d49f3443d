namespace EvreTix.CorrespondenceJournal
{
    using Infragistics.Win.Misc;
    using System.Windows.Forms;
    using ZvitClientInterface;
    using EvreTix.Filters;
    using ZvitShared.AutomaticProcessing;

    public partial class UCGlobalAutoProcJournal : System.Windows.Forms.UserControl,
        ITabUserControl2, ITabUserControl, IUCAutoRefreshView, ZvitInterface.IAutoProcEventsSubscriber, ITabUserControl4
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCGlobalAutoProcJournal));
            Infragistics.Win.UltraWinEditors.SpinEditorButton spinEditorButton1 = new Infragistics.Win.UltraWinEditors.SpinEditorButton();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EVENTNAME");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LOGIN");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DT");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TM");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TEXT");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PEDRPOU");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNAME");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSUM");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERDATE");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERTYPE");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTT");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATETIME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("JOB");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EVENTNUM");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDSTTNAME");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDAPPENDIX");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(CHECKEDK);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(CHECKEDKIMG, 0);
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(CHECKLIC, 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(CHECKLICIMG, 2);
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE", 4);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNUM", 5);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EREASON", 6);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSSENT", 7);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORM", 8);
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("COMMON");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORDER");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INACTIVEORDER");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.recLabel = new Infragistics.Win.Misc.UltraLabel();
            this.lastLabel = new Infragistics.Win.Misc.UltraLabel();
            this.uneLastRecCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.fromDateLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ugJournalLogs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ucFilterPeriods = new EvreTix.Filters.UCFilterPeriods();
            this.uPHeader = new Infragistics.Win.Misc.UltraPanel();
            this.upStatus = new Infragistics.Win.Misc.UltraPanel();
            this.upProgress = new Infragistics.Win.Misc.UltraPanel();
            this.upbSendProgress = new Infragistics.Win.UltraWinProgressBar.UltraProgressBar();
            this.ultraPanel4 = new Infragistics.Win.Misc.UltraPanel();
            this.pnlStatus = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ucStatusBanner = new UCStatusBanner();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.bSJournal = new System.Windows.Forms.BindingSource(this.components);
            this.uExpGrpBoxSett = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.uExpGrpBoxPanelSett = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.ultraPanelGrpTop = new Infragistics.Win.Misc.UltraPanel();
            this.uPanelSettContainer = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanelPriorities = new Infragistics.Win.Misc.UltraPanel();
            this.ugItems = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnlReorder = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ubDown = new Infragistics.Win.Misc.UltraButton();
            this.ubUp = new Infragistics.Win.Misc.UltraButton();
            this.bsItems = new System.Windows.Forms.BindingSource(this.components);
            this.tcMonitors = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneLastRecCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugJournalLogs)).BeginInit();
            this.uPHeader.ClientArea.SuspendLayout();
            this.uPHeader.SuspendLayout();
            this.upStatus.ClientArea.SuspendLayout();
            this.upStatus.SuspendLayout();
            this.upProgress.ClientArea.SuspendLayout();
            this.upProgress.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            this.pnlStatus.ClientArea.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bSJournal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uExpGrpBoxSett)).BeginInit();
            this.uExpGrpBoxSett.SuspendLayout();
            this.uExpGrpBoxPanelSett.SuspendLayout();
            this.ultraPanelGrpTop.ClientArea.SuspendLayout();
            this.ultraPanelGrpTop.SuspendLayout();
            this.uPanelSettContainer.SuspendLayout();
            this.ultraPanelPriorities.ClientArea.SuspendLayout();
            this.ultraPanelPriorities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugItems)).BeginInit();
            this.pnlReorder.ClientArea.SuspendLayout();
            this.pnlReorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMonitors)).BeginInit();
            this.tcMonitors.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.recLabel);
            this.ultraTabPageControl1.Controls.Add(this.lastLabel);
            this.ultraTabPageControl1.Controls.Add(this.uneLastRecCount);
            this.ultraTabPageControl1.Controls.Add(this.fromDateLabel);
            this.ultraTabPageControl1.Controls.Add(this.ugJournalLogs);
            this.ultraTabPageControl1.Controls.Add(this.ucFilterPeriods);
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // recLabel
            // 
            resources.ApplyResources(this.recLabel, "recLabel");
            this.recLabel.ImageSize = new System.Drawing.Size(17, 16);
            this.recLabel.Name = "recLabel";
            // 
            // lastLabel
            // 
            resources.ApplyResources(this.lastLabel, "lastLabel");
            this.lastLabel.ImageSize = new System.Drawing.Size(17, 16);
            this.lastLabel.Name = "lastLabel";
            // 
            // uneLastRecCount
            // 
            spinEditorButton1.Interval = 100;
            this.uneLastRecCount.ButtonsRight.Add(spinEditorButton1);
            resources.ApplyResources(this.uneLastRecCount, "uneLastRecCount");
            this.uneLastRecCount.MaxValue = 20000;
            this.uneLastRecCount.MinValue = 500;
            this.uneLastRecCount.Name = "uneLastRecCount";
            this.uneLastRecCount.PromptChar = ' ';
            this.uneLastRecCount.Value = 500;
            this.uneLastRecCount.EditorSpinButtonClick += new Infragistics.Win.UltraWinEditors.SpinButtonClickEventHandler(this.uneLastRecCount_EditorSpinButtonClick);
            // 
            // fromDateLabel
            // 
            resources.ApplyResources(this.fromDateLabel, "fromDateLabel");
            this.fromDateLabel.ImageSize = new System.Drawing.Size(17, 16);
            this.fromDateLabel.Name = "fromDateLabel";
            // 
            // ugJournalLogs
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugJournalLogs.DisplayLayout.Appearance = appearance1;
            resources.ApplyResources(appearance6, "appearance2");
            ultraGridColumn1.Header.Appearance = appearance6;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn71.Header");
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.MinWidth = 165;
            ultraGridColumn1.Width = 300;
            ultraGridColumn1.ForceApplyResources = "Header";
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn2.CellAppearance = appearance3;
            resources.ApplyResources(appearance9, "appearance4");
            ultraGridColumn2.Header.Appearance = appearance9;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn72.Header");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MinWidth = 120;
            ultraGridColumn2.Width = 120;
            ultraGridColumn2.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn3, "ultraGridColumn73");
            ultraGridColumn3.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Date;
            resources.ApplyResources(appearance10, "appearance5");
            ultraGridColumn3.Header.Appearance = appearance10;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn73.Header");
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 66;
            ultraGridColumn3.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance11, "appearance6");
            ultraGridColumn4.Header.Appearance = appearance11;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn74.Header");
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 61;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn5.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(appearance12, "appearance7");
            ultraGridColumn5.Header.Appearance = appearance12;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn75.Header");
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.MinWidth = 350;
            ultraGridColumn5.Width = 400;
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn6.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(appearance13, "appearance8");
            ultraGridColumn6.Header.Appearance = appearance13;
            resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn76.Header");
            ultraGridColumn6.Header.VisiblePosition = 8;
            ultraGridColumn6.MinWidth = 250;
            ultraGridColumn6.Width = 250;
            ultraGridColumn6.ForceApplyResources = "Header";
            resources.ApplyResources(appearance15, "appearance9");
            ultraGridColumn7.CellAppearance = appearance15;
            resources.ApplyResources(appearance16, "appearance10");
            ultraGridColumn7.Header.Appearance = appearance16;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn77.Header");
            ultraGridColumn7.Header.VisiblePosition = 9;
            ultraGridColumn7.MinWidth = 100;
            ultraGridColumn7.Width = 135;
            ultraGridColumn7.ForceApplyResources = "Header";
            ultraGridColumn8.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(appearance17, "appearance11");
            ultraGridColumn8.Header.Appearance = appearance17;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn78.Header");
            ultraGridColumn8.Header.VisiblePosition = 10;
            ultraGridColumn8.MinWidth = 140;
            ultraGridColumn8.Width = 160;
            ultraGridColumn8.ForceApplyResources = "Header";
            resources.ApplyResources(appearance18, "appearance12");
            ultraGridColumn9.CellAppearance = appearance18;
            resources.ApplyResources(appearance19, "appearance13");
            ultraGridColumn9.Header.Appearance = appearance19;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn79.Header");
            ultraGridColumn9.Header.VisiblePosition = 11;
            ultraGridColumn9.MinWidth = 90;
            ultraGridColumn9.Width = 90;
            ultraGridColumn9.ForceApplyResources = "Header";
            resources.ApplyResources(appearance20, "appearance14");
            ultraGridColumn10.Header.Appearance = appearance20;
            ultraGridColumn10.Header.VisiblePosition = 12;
            ultraGridColumn10.Hidden = true;
            resources.ApplyResources(ultraGridColumn11, "ultraGridColumn81");
            ultraGridColumn11.GroupByMode = Infragistics.Win.UltraWinGrid.GroupByMode.Date;
            resources.ApplyResources(appearance21, "appearance15");
            ultraGridColumn11.Header.Appearance = appearance21;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn81.Header");
            ultraGridColumn11.Header.VisiblePosition = 7;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance22, "appearance16");
            ultraGridColumn12.Header.Appearance = appearance22;
            ultraGridColumn12.Header.VisiblePosition = 13;
            ultraGridColumn12.Hidden = true;
            resources.ApplyResources(appearance23, "appearance17");
            ultraGridColumn13.Header.Appearance = appearance23;
            ultraGridColumn13.Header.VisiblePosition = 14;
            ultraGridColumn13.Hidden = true;
            resources.ApplyResources(appearance24, "appearance18");
            ultraGridColumn14.Header.Appearance = appearance24;
            ultraGridColumn14.Header.VisiblePosition = 15;
            ultraGridColumn14.Hidden = true;
            resources.ApplyResources(appearance25, "appearance19");
            ultraGridColumn15.CellAppearance = appearance25;
            resources.ApplyResources(ultraGridColumn15, "ultraGridColumn85");
            resources.ApplyResources(appearance26, "appearance20");
            ultraGridColumn15.Header.Appearance = appearance26;
            resources.ApplyResources(ultraGridColumn15.Header, "ultraGridColumn85.Header");
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridColumn15.MinWidth = 140;
            ultraGridColumn15.Width = 180;
            ultraGridColumn15.ForceApplyResources = "|Header";
            resources.ApplyResources(appearance27, "appearance21");
            ultraGridColumn16.Header.Appearance = appearance27;
            ultraGridColumn16.Header.VisiblePosition = 16;
            ultraGridColumn16.Hidden = true;
            resources.ApplyResources(appearance28, "appearance22");
            ultraGridColumn17.Header.Appearance = appearance28;
            ultraGridColumn17.Header.VisiblePosition = 17;
            ultraGridColumn17.Hidden = true;
            resources.ApplyResources(appearance29, "appearance23");
            ultraGridColumn18.CellAppearance = appearance29;
            ultraGridColumn18.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(appearance30, "appearance24");
            ultraGridColumn18.Header.Appearance = appearance30;
            resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn88.Header");
            ultraGridColumn18.Header.VisiblePosition = 6;
            ultraGridColumn18.MinWidth = 80;
            ultraGridColumn18.Width = 80;
            ultraGridColumn18.ForceApplyResources = "Header";
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
            appearance32.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance32.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn21.CellAppearance = appearance32;
            resources.ApplyResources(ultraGridColumn21.Header, "ultraGridColumn91.Header");
            ultraGridColumn21.Header.VisiblePosition = 20;
            ultraGridColumn21.MinWidth = 20;
            ultraGridColumn21.ForceApplyResources = "Header";
            ultraGridColumn22.Header.VisiblePosition = 21;
            ultraGridColumn22.Hidden = true;
            appearance36.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance36.ImageVAlign = Infragistics.Win.VAlign.Middle;
            ultraGridColumn23.CellAppearance = appearance36;
            resources.ApplyResources(ultraGridColumn23.Header, "ultraGridColumn93.Header");
            ultraGridColumn23.Header.VisiblePosition = 22;
            ultraGridColumn23.MinWidth = 20;
            ultraGridColumn23.ForceApplyResources = "Header";
            ultraGridColumn24.DataType = typeof(long);
            ultraGridColumn24.Header.VisiblePosition = 23;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 24;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 25;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 26;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.DataType = typeof(int);
            ultraGridColumn28.Header.VisiblePosition = 27;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.DataType = typeof(int);
            ultraGridColumn29.Header.VisiblePosition = 28;
            ultraGridColumn29.Hidden = true;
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
            ultraGridColumn29});
            this.ugJournalLogs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugJournalLogs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugJournalLogs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance37.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.ugJournalLogs.DisplayLayout.GroupByBox.Appearance = appearance37;
            appearance38.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugJournalLogs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance38;
            this.ugJournalLogs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance39.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance39.BackColor2 = System.Drawing.SystemColors.Control;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance39.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugJournalLogs.DisplayLayout.GroupByBox.PromptAppearance = appearance39;
            this.ugJournalLogs.DisplayLayout.MaxColScrollRegions = 1;
            this.ugJournalLogs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            appearance40.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugJournalLogs.DisplayLayout.Override.ActiveCellAppearance = appearance40;
            appearance41.BackColor = System.Drawing.SystemColors.Highlight;
            appearance41.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugJournalLogs.DisplayLayout.Override.ActiveRowAppearance = appearance41;
            this.ugJournalLogs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugJournalLogs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugJournalLogs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugJournalLogs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugJournalLogs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            this.ugJournalLogs.DisplayLayout.Override.CardAreaAppearance = appearance42;
            appearance43.BorderColor = System.Drawing.Color.Silver;
            appearance43.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugJournalLogs.DisplayLayout.Override.CellAppearance = appearance43;
            this.ugJournalLogs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugJournalLogs.DisplayLayout.Override.CellPadding = 0;
            appearance44.BackColor = System.Drawing.SystemColors.Control;
            appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance44.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance44.BorderColor = System.Drawing.SystemColors.Window;
            this.ugJournalLogs.DisplayLayout.Override.GroupByRowAppearance = appearance44;
            resources.ApplyResources(appearance45, "appearance35");
            this.ugJournalLogs.DisplayLayout.Override.HeaderAppearance = appearance45;
            this.ugJournalLogs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugJournalLogs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance46.BackColor = System.Drawing.SystemColors.Window;
            appearance46.BorderColor = System.Drawing.Color.Silver;
            this.ugJournalLogs.DisplayLayout.Override.RowAppearance = appearance46;
            this.ugJournalLogs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugJournalLogs.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ugJournalLogs.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.EntireRow;
            this.ugJournalLogs.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance47.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugJournalLogs.DisplayLayout.Override.TemplateAddRowAppearance = appearance47;
            this.ugJournalLogs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugJournalLogs.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.ugJournalLogs, "ugJournalLogs");
            this.ugJournalLogs.Name = "ugJournalLogs";
            this.ugJournalLogs.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGJournal_InitializeRow);
            this.ugJournalLogs.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.uGJournal_DoubleClickRow);
            // 
            // ucFilterPeriods
            // 
            resources.ApplyResources(this.ucFilterPeriods, "ucFilterPeriods");
            this.ucFilterPeriods.IsCheckBoxVisible = false;
            this.ucFilterPeriods.IsPeriodVisible = false;
            this.ucFilterPeriods.Name = "ucFilterPeriods";
            this.ucFilterPeriods.NoSaveConfig = false;
            this.ucFilterPeriods.OnFilterPeriodsFieldValueChanged += UcFilterPeriods_OnFilterPeriodsFieldValueChanged;
            // 
            // uPHeader
            // 
            // 
            // uPHeader.ClientArea
            // 
            this.uPHeader.ClientArea.Controls.Add(this.upStatus);
            this.uPHeader.ClientArea.Controls.Add(this.pnlStatus);
            resources.ApplyResources(this.uPHeader, "uPHeader");
            this.uPHeader.Name = "uPHeader";
            // 
            // upStatus
            // 
            // 
            // upStatus.ClientArea
            // 
            this.upStatus.ClientArea.Controls.Add(this.upProgress);
            resources.ApplyResources(this.upStatus, "upStatus");
            this.upStatus.Name = "upStatus";
            // 
            // upProgress
            // 
            // 
            // upProgress.ClientArea
            // 
            this.upProgress.ClientArea.Controls.Add(this.upbSendProgress);
            this.upProgress.ClientArea.Controls.Add(this.ultraPanel4);
            resources.ApplyResources(this.upProgress, "upProgress");
            this.upProgress.Name = "upProgress";
            // 
            // upbSendProgress
            // 
            resources.ApplyResources(this.upbSendProgress, "upbSendProgress");
            this.upbSendProgress.Name = "upbSendProgress";
            // 
            // ultraPanel4
            // 
            resources.ApplyResources(this.ultraPanel4, "ultraPanel4");
            this.ultraPanel4.Name = "ultraPanel4";
            // 
            // pnlStatus
            // 
            // 
            // pnlStatus.ClientArea
            // 
            this.pnlStatus.ClientArea.Controls.Add(this.ultraLabel3);
            this.pnlStatus.ClientArea.Controls.Add(this.ucStatusBanner);
            resources.ApplyResources(this.pnlStatus, "pnlStatus");
            this.pnlStatus.Name = "pnlStatus";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ucStatusBanner
            // 
            resources.ApplyResources(this.ucStatusBanner, "ucStatusBanner");
            this.ucStatusBanner.Name = "ucStatusBanner";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // uExpGrpBoxSett
            // 
            this.uExpGrpBoxSett.Controls.Add(this.uExpGrpBoxPanelSett);
            resources.ApplyResources(this.uExpGrpBoxSett, "uExpGrpBoxSett");
            this.uExpGrpBoxSett.ExpandedSize = new System.Drawing.Size(1042, 382);
            this.uExpGrpBoxSett.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.Right;
            this.uExpGrpBoxSett.Name = "uExpGrpBoxSett";
            // 
            // uExpGrpBoxPanelSett
            // 
            this.uExpGrpBoxPanelSett.Controls.Add(this.ultraPanelGrpTop);
            resources.ApplyResources(this.uExpGrpBoxPanelSett, "uExpGrpBoxPanelSett");
            this.uExpGrpBoxPanelSett.Name = "uExpGrpBoxPanelSett";
            // 
            // ultraPanelGrpTop
            // 
            // 
            // ultraPanelGrpTop.ClientArea
            // 
            this.ultraPanelGrpTop.ClientArea.Controls.Add(this.uPanelSettContainer);
            this.ultraPanelGrpTop.ClientArea.Controls.Add(this.ultraPanelPriorities);
            resources.ApplyResources(this.ultraPanelGrpTop, "ultraPanelGrpTop");
            this.ultraPanelGrpTop.Name = "ultraPanelGrpTop";
            // 
            // uPanelSettContainer
            // 
            resources.ApplyResources(this.uPanelSettContainer, "uPanelSettContainer");
            this.uPanelSettContainer.Name = "uPanelSettContainer";
            // 
            // ultraPanelPriorities
            // 
            // 
            // ultraPanelPriorities.ClientArea
            // 
            this.ultraPanelPriorities.ClientArea.Controls.Add(this.ugItems);
            this.ultraPanelPriorities.ClientArea.Controls.Add(this.pnlReorder);
            resources.ApplyResources(this.ultraPanelPriorities, "ultraPanelPriorities");
            this.ultraPanelPriorities.Name = "ultraPanelPriorities";
            // 
            // ugItems
            // 
            this.ugItems.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn30.Header.VisiblePosition = 0;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn30.Width = 54;
            ultraGridColumn31.Header.VisiblePosition = 1;
            ultraGridColumn31.Width = 14;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance48, "appearance38");
            ultraGridColumn32.CellAppearance = appearance48;
            ultraGridColumn32.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn32.Header.VisiblePosition = 2;
            ultraGridColumn32.Width = 27;
            ultraGridColumn33.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn33.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn33.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn33.Header.VisiblePosition = 3;
            ultraGridColumn33.Width = 195;
            ultraGridColumn34.Header.VisiblePosition = 4;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 42;
            ultraGridColumn35.Header.VisiblePosition = 5;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 77;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
            ultraGridBand2.Header.Enabled = false;
            this.ugItems.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugItems.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugItems.DisplayLayout.GroupByBox.Hidden = true;
            this.ugItems.DisplayLayout.MaxColScrollRegions = 1;
            this.ugItems.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugItems.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugItems.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugItems.DisplayLayout.Override.DefaultRowHeight = FETCHED_ROWS_COUNT;
            this.ugItems.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugItems.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugItems.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugItems.DisplayLayout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugItems.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugItems.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(this.ugItems, "ugItems");
            this.ugItems.Name = "ugItems";
            this.ugItems.AfterCellActivate += new System.EventHandler(this.ugItems_AfterCellActivate);
            this.ugItems.AfterRowActivate += new System.EventHandler(this.ugItems_AfterRowActivate);
            this.ugItems.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItems_CellChange);
            // 
            // pnlReorder
            // 
            // 
            // pnlReorder.ClientArea
            // 
            this.pnlReorder.ClientArea.Controls.Add(this.ultraLabel2);
            this.pnlReorder.ClientArea.Controls.Add(this.ubDown);
            this.pnlReorder.ClientArea.Controls.Add(this.ubUp);
            resources.ApplyResources(this.pnlReorder, "pnlReorder");
            this.pnlReorder.Name = "pnlReorder";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.WrapText = false;
            // 
            // ubDown
            // 
            appearance49.BackColor = System.Drawing.Color.Transparent;
            appearance49.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance49.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance49.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance49.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubDown.Appearance = appearance49;
            this.ubDown.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance50.BackColor = System.Drawing.Color.Transparent;
            appearance50.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance50.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ubDown.HotTrackAppearance = appearance50;
            this.ubDown.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.ubDown, "ubDown");
            this.ubDown.Name = "ubDown";
            appearance51.BackColor = System.Drawing.Color.Transparent;
            appearance51.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance51.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ubDown.PressedAppearance = appearance51;
            this.ubDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubDown.Click += new System.EventHandler(this.ubDown_Click);
            // 
            // ubUp
            // 
            appearance52.BackColor = System.Drawing.Color.Transparent;
            appearance52.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance52.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            appearance52.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance52.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubUp.Appearance = appearance52;
            this.ubUp.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            appearance53.BackColor = System.Drawing.Color.Transparent;
            appearance53.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance53.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ubUp.HotTrackAppearance = appearance53;
            this.ubUp.ImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.ubUp, "ubUp");
            this.ubUp.Name = "ubUp";
            appearance54.BackColor = System.Drawing.Color.Transparent;
            appearance54.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            appearance54.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ubUp.PressedAppearance = appearance54;
            this.ubUp.ShowFocusRect = false;
            this.ubUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ubUp.Click += new System.EventHandler(this.ubUp_Click);
            // 
            // tcMonitors
            // 
            this.tcMonitors.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.Right;
            this.tcMonitors.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcMonitors.Controls.Add(this.ultraTabPageControl1);
            resources.ApplyResources(this.tcMonitors, "tcMonitors");
            this.tcMonitors.Name = "tcMonitors";
            this.tcMonitors.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcMonitors.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            this.tcMonitors.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            this.tcMonitors.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.Horizontal;
            this.tcMonitors.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcMonitors_SelectedTabChanged);
            this.tcMonitors.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tcMonitors_KeyDown);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // ultraSplitter1
            // 
            this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter1.CollapseUIType = Infragistics.Win.Misc.CollapseUIType.CloseButton;
            resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraSplitter1.RestoreExtent = 90;
            // 
            // zvitColorLabel1
            // 
            resources.ApplyResources(appearance55, "appearance45");
            this.zvitColorLabel1.Appearance = appearance55;
            resources.ApplyResources(this.zvitColorLabel1, "zvitColorLabel1");
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            // 
            // UCGlobalAutoProcJournal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcMonitors);
            this.Controls.Add(this.ultraSplitter1);
            this.Controls.Add(this.uExpGrpBoxSett);
            this.Controls.Add(this.zvitColorLabel1);
            this.Controls.Add(this.uPHeader);
            this.Name = "UCGlobalAutoProcJournal";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneLastRecCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugJournalLogs)).EndInit();
            this.uPHeader.ClientArea.ResumeLayout(false);
            this.uPHeader.ResumeLayout(false);
            this.upStatus.ClientArea.ResumeLayout(false);
            this.upStatus.ResumeLayout(false);
            this.upProgress.ClientArea.ResumeLayout(false);
            this.upProgress.ResumeLayout(false);
            this.ultraPanel4.ResumeLayout(false);
            this.pnlStatus.ClientArea.ResumeLayout(false);
            this.pnlStatus.ClientArea.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bSJournal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uExpGrpBoxSett)).EndInit();
            this.uExpGrpBoxSett.ResumeLayout(false);
            this.uExpGrpBoxPanelSett.ResumeLayout(false);
            this.ultraPanelGrpTop.ClientArea.ResumeLayout(false);
            this.ultraPanelGrpTop.ResumeLayout(false);
            this.uPanelSettContainer.ResumeLayout(false);
            this.ultraPanelPriorities.ClientArea.ResumeLayout(false);
            this.ultraPanelPriorities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugItems)).EndInit();
            this.pnlReorder.ClientArea.ResumeLayout(false);
            this.pnlReorder.ClientArea.PerformLayout();
            this.pnlReorder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcMonitors)).EndInit();
            this.tcMonitors.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
