using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.TELDANEX.Personification
{
    partial class UCPersonification
    {
        /// <summary> 
        /// Обов'язкова змінна конструктора.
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
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FINDANI2", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RECNO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REP_NYEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_INN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_FAM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_IMJ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_OTC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N12");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("N13");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("A13");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("B13");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("C13");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("D13");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("E13");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSTATUS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORMTYPENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUS");
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "N13", 9, true, "FINDANI2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "N13", 9, true);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings2 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "A13", 11, true, "FINDANI2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "A13", 11, true);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings3 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "B13", 12, true, "FINDANI2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "B13", 12, true);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings4 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "C13", 13, true, "FINDANI2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "C13", 13, true);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings5 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Sum, null, "D13", 14, true, "FINDANI2", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "D13", 14, true);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("PHYSPERS", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPFU");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FSPP_SRC", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPYEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A7");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A8");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_SPRTYPE");
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("FFPEN6_TAB1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RECNO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_INN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_FAM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_IMJ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KPU_OTC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A7");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A8");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A9");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A10");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAB1_A11");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REPYEAR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PN");
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance118 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance117 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance119 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance120 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Індивідуальні відомості (ІНДАНІ)", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Список осіб (СП)", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Список підстав (СПП)", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem4 = new Infragistics.Win.UltraWinListView.UltraListViewItem("БСВ", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem5 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Пачки документів", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem6 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Підсумки по відомостях за звітний рік", null, null);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance(); 
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugIndani = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.indaniBS = new System.Windows.Forms.BindingSource(this.components);
            this.teldanexDS = new ZvitData.PFUDS();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugSP = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.spBS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugSPP = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.sppBS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugBSV = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsvBS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugPACK = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.packBS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ugResultByPerson = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.resultByPersBS = new System.Windows.Forms.BindingSource(this.components);
            this.ugResultAll = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.resultAllBS = new System.Windows.Forms.BindingSource(this.components);
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.ulvPersonification = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraLabel55 = new ZvitClientInterface.ZvitColorLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tscbYear = new System.Windows.Forms.ToolStripComboBox();
            this.tslblBSVType = new System.Windows.Forms.ToolStripLabel();
            this.tscbBSVType = new System.Windows.Forms.ToolStripComboBox();
            this.utcPersonification = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugIndani)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.indaniBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldanexDS)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBS)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSPP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sppBS)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugBSV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsvBS)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPACK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.packBS)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugResultByPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultByPersBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugResultAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultAllBS)).BeginInit();
            this.zvitColorPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvPersonification)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcPersonification)).BeginInit();
            this.utcPersonification.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ugIndani);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(558, 455);
            // 
            // ugIndani
            // 
            this.ugIndani.DataSource = this.indaniBS;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugIndani.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 14;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 41;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 36;
            ultraGridColumn4.Header.Caption = "Рік";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 44;
            ultraGridColumn5.Header.Caption = "Номер картки";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 105;
            ultraGridColumn6.Header.Caption = "Прізвище";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 79;
            ultraGridColumn7.Header.Caption = "Ім'я";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 55;
            ultraGridColumn8.Header.Caption = "По батькові";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 119;
            ultraGridColumn10.Header.Caption = "Ставка";
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.Width = 71;
            appearance27.TextHAlignAsString = "Right";
            ultraGridColumn11.CellAppearance = appearance27;
            ultraGridColumn11.Format = "0.00";
            ultraGridColumn11.Header.Caption = "Збір";
            ultraGridColumn11.Header.VisiblePosition = 9;
            ultraGridColumn11.Width = 53;
            ultraGridColumn12.Header.Caption = "Пачка";
            ultraGridColumn12.Header.VisiblePosition = 10;
            ultraGridColumn12.Width = 65;
            appearance3.TextHAlignAsString = "Right";
            ultraGridColumn13.CellAppearance = appearance3;
            ultraGridColumn13.Format = "0.00";
            ultraGridColumn13.Header.Caption = "Всього";
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.Width = 76;
            appearance4.TextHAlignAsString = "Right";
            ultraGridColumn14.CellAppearance = appearance4;
            ultraGridColumn14.Format = "0.00";
            ultraGridColumn14.Header.Caption = "Для пенсії";
            ultraGridColumn14.Header.VisiblePosition = 12;
            ultraGridColumn14.Width = 92;
            appearance5.TextHAlignAsString = "Right";
            ultraGridColumn15.CellAppearance = appearance5;
            ultraGridColumn15.Format = "0.00";
            ultraGridColumn15.Header.Caption = "Л.Л.";
            ultraGridColumn15.Header.VisiblePosition = 13;
            ultraGridColumn15.Width = 59;
            appearance6.TextHAlignAsString = "Right";
            ultraGridColumn16.CellAppearance = appearance6;
            ultraGridColumn16.Format = "0.00";
            ultraGridColumn16.Header.Caption = "Внесок";
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn16.Width = 69;
            ultraGridColumn17.Header.Caption = "Підстава";
            ultraGridColumn17.Header.VisiblePosition = 15;
            ultraGridColumn17.Width = 82;
            ultraGridColumn18.Header.Caption = "Стан";
            ultraGridColumn18.Header.VisiblePosition = 16;
            ultraGridColumn18.Width = 61;
            ultraGridColumn19.Header.Caption = "Тип";
            ultraGridColumn19.Header.VisiblePosition = 17;
            ultraGridColumn19.Width = 125;
            ultraGridColumn20.Header.Caption = "Дата";
            ultraGridColumn20.Header.VisiblePosition = 18;
            ultraGridColumn20.Width = 95;
            ultraGridColumn21.Header.VisiblePosition = 19;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn21.Width = 61;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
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
            ultraGridColumn21});
            ultraGridBand1.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            summarySettings1.DisplayFormat = "{0:0.00}";
            summarySettings1.GroupBySummaryValueAppearance = appearance10;
            summarySettings2.DisplayFormat = "{0:0.00}";
            summarySettings2.GroupBySummaryValueAppearance = appearance11;
            summarySettings3.DisplayFormat = "{0:0.00}";
            summarySettings3.GroupBySummaryValueAppearance = appearance12;
            appearance13.TextHAlignAsString = "Right";
            summarySettings4.Appearance = appearance13;
            summarySettings4.DisplayFormat = "{0:0.00}";
            summarySettings4.GroupBySummaryValueAppearance = appearance14;
            appearance15.TextHAlignAsString = "Right";
            summarySettings5.Appearance = appearance15;
            summarySettings5.DisplayFormat = "{0:0.00}";
            summarySettings5.GroupBySummaryValueAppearance = appearance16;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1,
            summarySettings2,
            summarySettings3,
            summarySettings4,
            summarySettings5});
            ultraGridBand1.SummaryFooterCaption = "";
            this.ugIndani.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugIndani.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugIndani.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ugIndani.DisplayLayout.GroupByBox.Appearance = appearance19;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugIndani.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
            this.ugIndani.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugIndani.DisplayLayout.GroupByBox.Hidden = true;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance17.BackColor2 = System.Drawing.SystemColors.Control;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugIndani.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
            this.ugIndani.DisplayLayout.MaxColScrollRegions = 1;
            this.ugIndani.DisplayLayout.MaxRowScrollRegions = 1;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugIndani.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugIndani.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ugIndani.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugIndani.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugIndani.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugIndani.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugIndani.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            this.ugIndani.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            appearance22.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugIndani.DisplayLayout.Override.CellAppearance = appearance22;
            this.ugIndani.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugIndani.DisplayLayout.Override.CellPadding = 0;
            appearance7.BackColor = System.Drawing.SystemColors.Control;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.ugIndani.DisplayLayout.Override.GroupByRowAppearance = appearance7;
            appearance2.TextHAlignAsString = "Left";
            this.ugIndani.DisplayLayout.Override.HeaderAppearance = appearance2;
            this.ugIndani.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugIndani.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ugIndani.DisplayLayout.Override.RowAppearance = appearance8;
            this.ugIndani.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugIndani.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
            appearance25.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ugIndani.DisplayLayout.Override.SummaryFooterAppearance = appearance25;
            this.ugIndani.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance23.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            appearance23.FontData.BoldAsString = "True";
            appearance23.TextHAlignAsString = "Right";
            this.ugIndani.DisplayLayout.Override.SummaryValueAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugIndani.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ugIndani.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugIndani.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugIndani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugIndani.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugIndani.Location = new System.Drawing.Point(0, 0);
            this.ugIndani.Name = "ugIndani";
            this.ugIndani.Size = new System.Drawing.Size(558, 455);
            this.ugIndani.TabIndex = 0;
            this.ugIndani.Text = "ultraGrid1";
            this.ugIndani.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugIndani_InitializeRow);
            this.ugIndani.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugIndani_AfterSelectChange);
            this.ugIndani.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugIndani_DoubleClickRow);
            // 
            // indaniBS
            // 
            this.indaniBS.DataMember = "FINDANI2";
            this.indaniBS.DataSource = this.teldanexDS;
            // 
            // teldanexDS
            // 
            this.teldanexDS.DataSetName = "PFUDS";
            this.teldanexDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ugSP);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(558, 455);
            // 
            // ugSP
            // 
            this.ugSP.DataSource = this.spBS;
            appearance44.BackColor = System.Drawing.SystemColors.Window;
            appearance44.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugSP.DisplayLayout.Appearance = appearance44;
            this.ugSP.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn22.Header.VisiblePosition = 0;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.Width = 110;
            ultraGridColumn23.Header.Caption = "ІПН";
            ultraGridColumn23.Header.VisiblePosition = 1;
            ultraGridColumn23.Width = 170;
            ultraGridColumn28.Header.Caption = "ПІБ";
            ultraGridColumn28.Header.VisiblePosition = 2;
            ultraGridColumn28.Width = 173;
            ultraGridColumn31.Header.Caption = "Пачка";
            ultraGridColumn31.Header.VisiblePosition = 3;
            ultraGridColumn31.Width = 96;
            ultraGridColumn34.Header.Caption = "Передано";
            ultraGridColumn34.Header.VisiblePosition = 4;
            ultraGridColumn34.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn34.Width = 96;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn28,
            ultraGridColumn31,
            ultraGridColumn34});
            this.ugSP.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugSP.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSP.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance26.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSP.DisplayLayout.GroupByBox.Appearance = appearance26;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSP.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.ugSP.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSP.DisplayLayout.GroupByBox.Hidden = true;
            appearance36.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance36.BackColor2 = System.Drawing.SystemColors.Control;
            appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSP.DisplayLayout.GroupByBox.PromptAppearance = appearance36;
            this.ugSP.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSP.DisplayLayout.MaxRowScrollRegions = 1;
            appearance37.BackColor = System.Drawing.SystemColors.Window;
            appearance37.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugSP.DisplayLayout.Override.ActiveCellAppearance = appearance37;
            appearance38.BackColor = System.Drawing.SystemColors.Highlight;
            appearance38.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugSP.DisplayLayout.Override.ActiveRowAppearance = appearance38;
            this.ugSP.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugSP.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugSP.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugSP.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugSP.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance40.BackColor = System.Drawing.SystemColors.Window;
            this.ugSP.DisplayLayout.Override.CardAreaAppearance = appearance40;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            appearance41.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugSP.DisplayLayout.Override.CellAppearance = appearance41;
            this.ugSP.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugSP.DisplayLayout.Override.CellPadding = 0;
            appearance39.BackColor = System.Drawing.SystemColors.Control;
            appearance39.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance39.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance39.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance39.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSP.DisplayLayout.Override.GroupByRowAppearance = appearance39;
            appearance31.TextHAlignAsString = "Left";
            this.ugSP.DisplayLayout.Override.HeaderAppearance = appearance31;
            this.ugSP.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugSP.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.Color.Silver;
            this.ugSP.DisplayLayout.Override.RowAppearance = appearance32;
            this.ugSP.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugSP.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
            this.ugSP.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSP.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugSP.Location = new System.Drawing.Point(0, 0);
            this.ugSP.Name = "ugSP";
            this.ugSP.Size = new System.Drawing.Size(558, 455);
            this.ugSP.TabIndex = 0;
            this.ugSP.Text = "ultraGrid1";
            this.ugSP.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugSP_DoubleClickRow);
            // 
            // spBS
            // 
            this.spBS.DataMember = "PHYSPERS";
            this.spBS.DataSource = this.teldanexDS;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.ugSPP);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(558, 455);
            // 
            // ugSPP
            // 
            this.ugSPP.DataSource = this.sppBS;
            appearance59.BackColor = System.Drawing.SystemColors.Window;
            appearance59.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugSPP.DisplayLayout.Appearance = appearance59;
            ultraGridBand3.ColHeaderLines = 2;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn35.Header.VisiblePosition = 0;
            ultraGridColumn35.Hidden = true;
            ultraGridColumn35.Width = 34;
            ultraGridColumn36.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn36.Header.VisiblePosition = 1;
            ultraGridColumn36.Hidden = true;
            ultraGridColumn36.Width = 47;
            ultraGridColumn37.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn37.Header.VisiblePosition = 2;
            ultraGridColumn37.Hidden = true;
            ultraGridColumn37.Width = 40;
            ultraGridColumn38.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn38.Header.Caption = "Пачка";
            ultraGridColumn38.Header.VisiblePosition = 3;
            ultraGridColumn38.Width = 68;
            ultraGridColumn39.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn39.Header.Caption = "Код підстав. ід-р.";
            ultraGridColumn39.Header.VisiblePosition = 4;
            ultraGridColumn39.Width = 84;
            ultraGridColumn40.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn40.Header.Caption = "Код підстав. ст.";
            ultraGridColumn40.Header.VisiblePosition = 5;
            ultraGridColumn40.Width = 77;
            ultraGridColumn41.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn41.Header.Caption = "Код підстав. п.";
            ultraGridColumn41.Header.VisiblePosition = 6;
            ultraGridColumn41.Width = 89;
            ultraGridColumn42.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn42.Header.Caption = "Код підстав. ч.";
            ultraGridColumn42.Header.VisiblePosition = 7;
            ultraGridColumn42.Width = 94;
            ultraGridColumn43.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn43.Header.Caption = "Період дії підстав. (початок)";
            ultraGridColumn43.Header.VisiblePosition = 8;
            ultraGridColumn43.Width = 92;
            ultraGridColumn44.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn44.Header.Caption = "Період дії підстав. (закінчення)";
            ultraGridColumn44.Header.VisiblePosition = 9;
            ultraGridColumn44.Width = 105;
            ultraGridColumn45.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn45.Header.Caption = "Підтвер. щодо обгрунт. підстав.";
            ultraGridColumn45.Header.VisiblePosition = 10;
            ultraGridColumn45.Width = 133;
            ultraGridColumn46.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn46.Header.VisiblePosition = 11;
            ultraGridColumn46.Hidden = true;
            ultraGridColumn46.Width = 73;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46});
            this.ugSPP.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ugSPP.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSPP.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance83.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance83.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance83.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSPP.DisplayLayout.GroupByBox.Appearance = appearance83;
            appearance52.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSPP.DisplayLayout.GroupByBox.BandLabelAppearance = appearance52;
            this.ugSPP.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSPP.DisplayLayout.GroupByBox.Hidden = true;
            appearance57.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance57.BackColor2 = System.Drawing.SystemColors.Control;
            appearance57.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance57.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSPP.DisplayLayout.GroupByBox.PromptAppearance = appearance57;
            this.ugSPP.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSPP.DisplayLayout.MaxRowScrollRegions = 1;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugSPP.DisplayLayout.Override.ActiveCellAppearance = appearance58;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugSPP.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.ugSPP.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugSPP.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugSPP.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugSPP.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugSPP.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance55.BackColor = System.Drawing.SystemColors.Window;
            this.ugSPP.DisplayLayout.Override.CardAreaAppearance = appearance55;
            appearance61.BorderColor = System.Drawing.Color.Silver;
            appearance61.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugSPP.DisplayLayout.Override.CellAppearance = appearance61;
            this.ugSPP.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugSPP.DisplayLayout.Override.CellPadding = 0;
            appearance50.BackColor = System.Drawing.SystemColors.Control;
            appearance50.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance50.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance50.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance50.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSPP.DisplayLayout.Override.GroupByRowAppearance = appearance50;
            appearance48.TextHAlignAsString = "Center";
            this.ugSPP.DisplayLayout.Override.HeaderAppearance = appearance48;
            this.ugSPP.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugSPP.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance49.BackColor = System.Drawing.SystemColors.Window;
            appearance49.BorderColor = System.Drawing.Color.Silver;
            this.ugSPP.DisplayLayout.Override.RowAppearance = appearance49;
            this.ugSPP.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugSPP.DisplayLayout.Override.TemplateAddRowAppearance = appearance51;
            this.ugSPP.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.ugSPP.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSPP.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSPP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugSPP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugSPP.Location = new System.Drawing.Point(0, 0);
            this.ugSPP.Name = "ugSPP";
            this.ugSPP.Size = new System.Drawing.Size(558, 455);
            this.ugSPP.TabIndex = 0;
            this.ugSPP.Text = "ultraGrid1";
            this.ugSPP.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugSPP_DoubleClickRow);
            // 
            // sppBS
            // 
            this.sppBS.DataMember = "FSPP_SRC";
            this.sppBS.DataSource = this.teldanexDS;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ugBSV);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(558, 455);
            // 
            // ugBSV
            // 
            this.ugBSV.DataSource = this.bsvBS;
            appearance74.BackColor = System.Drawing.SystemColors.Window;
            appearance74.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugBSV.DisplayLayout.Appearance = appearance74;
            ultraGridColumn47.Header.VisiblePosition = 0;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.Width = 20;
            ultraGridColumn48.Header.VisiblePosition = 1;
            ultraGridColumn48.Hidden = true;
            ultraGridColumn48.Width = 45;
            ultraGridColumn49.Header.VisiblePosition = 2;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn49.Width = 41;
            ultraGridColumn50.Header.VisiblePosition = 3;
            ultraGridColumn50.Hidden = true;
            ultraGridColumn50.Width = 41;
            ultraGridColumn51.Header.Caption = "Ном. картки";
            ultraGridColumn51.Header.VisiblePosition = 4;
            ultraGridColumn51.Width = 92;
            ultraGridColumn52.Header.Caption = "Прізвище";
            ultraGridColumn52.Header.VisiblePosition = 5;
            ultraGridColumn52.Width = 75;
            ultraGridColumn53.Header.Caption = "Ім'я";
            ultraGridColumn53.Header.VisiblePosition = 6;
            ultraGridColumn53.Width = 56;
            ultraGridColumn54.Header.Caption = "По батькові";
            ultraGridColumn54.Header.VisiblePosition = 7;
            ultraGridColumn54.Width = 94;
            ultraGridColumn55.Header.Caption = "Закон";
            ultraGridColumn55.Header.VisiblePosition = 8;
            ultraGridColumn55.Width = 57;
            ultraGridColumn56.Header.Caption = "Стаття";
            ultraGridColumn56.Header.VisiblePosition = 9;
            ultraGridColumn56.Width = 59;
            ultraGridColumn57.Header.Caption = "Пункт";
            ultraGridColumn57.Header.VisiblePosition = 10;
            ultraGridColumn57.Width = 59;
            ultraGridColumn58.Header.Caption = "Частина";
            ultraGridColumn58.Header.VisiblePosition = 11;
            ultraGridColumn58.Width = 71;
            ultraGridColumn59.Header.Caption = "Місяців";
            ultraGridColumn59.Header.VisiblePosition = 12;
            ultraGridColumn59.Width = 67;
            ultraGridColumn60.Header.Caption = "Днів";
            ultraGridColumn60.Header.VisiblePosition = 13;
            ultraGridColumn60.Width = 56;
            ultraGridColumn61.Header.VisiblePosition = 14;
            ultraGridColumn61.Hidden = true;
            ultraGridColumn61.Width = 36;
            ultraGridColumn62.Header.Caption = "Пачка";
            ultraGridColumn62.Header.VisiblePosition = 15;
            ultraGridColumn62.Width = 58;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62});
            this.ugBSV.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ugBSV.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugBSV.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance95.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance95.BorderColor = System.Drawing.SystemColors.Window;
            this.ugBSV.DisplayLayout.GroupByBox.Appearance = appearance95;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugBSV.DisplayLayout.GroupByBox.BandLabelAppearance = appearance64;
            this.ugBSV.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugBSV.DisplayLayout.GroupByBox.Hidden = true;
            appearance69.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance69.BackColor2 = System.Drawing.SystemColors.Control;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugBSV.DisplayLayout.GroupByBox.PromptAppearance = appearance69;
            this.ugBSV.DisplayLayout.MaxColScrollRegions = 1;
            this.ugBSV.DisplayLayout.MaxRowScrollRegions = 1;
            appearance70.BackColor = System.Drawing.SystemColors.Window;
            appearance70.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugBSV.DisplayLayout.Override.ActiveCellAppearance = appearance70;
            appearance65.BackColor = System.Drawing.SystemColors.Highlight;
            appearance65.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugBSV.DisplayLayout.Override.ActiveRowAppearance = appearance65;
            this.ugBSV.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugBSV.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugBSV.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugBSV.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugBSV.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.ugBSV.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance73.BorderColor = System.Drawing.Color.Silver;
            appearance73.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugBSV.DisplayLayout.Override.CellAppearance = appearance73;
            this.ugBSV.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugBSV.DisplayLayout.Override.CellPadding = 0;
            appearance62.BackColor = System.Drawing.SystemColors.Control;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.ugBSV.DisplayLayout.Override.GroupByRowAppearance = appearance62;
            appearance60.TextHAlignAsString = "Left";
            this.ugBSV.DisplayLayout.Override.HeaderAppearance = appearance60;
            this.ugBSV.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugBSV.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance66.BackColor = System.Drawing.SystemColors.Window;
            appearance66.BorderColor = System.Drawing.Color.Silver;
            this.ugBSV.DisplayLayout.Override.RowAppearance = appearance66;
            this.ugBSV.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance68.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugBSV.DisplayLayout.Override.TemplateAddRowAppearance = appearance68;
            this.ugBSV.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugBSV.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugBSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugBSV.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugBSV.Location = new System.Drawing.Point(0, 0);
            this.ugBSV.Name = "ugBSV";
            this.ugBSV.Size = new System.Drawing.Size(558, 455);
            this.ugBSV.TabIndex = 0;
            this.ugBSV.Text = "ultraGrid1";
            this.ugBSV.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugBSV_DoubleClickRow);
            // 
            // bsvBS
            // 
            this.bsvBS.DataMember = "FFPEN6_TAB1";
            this.bsvBS.DataSource = this.teldanexDS;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ugPACK);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(558, 455);
            // 
            // ugPACK
            // 
            this.ugPACK.DataSource = this.packBS;
            appearance92.BackColor = System.Drawing.SystemColors.Window;
            appearance92.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugPACK.DisplayLayout.Appearance = appearance92;
            this.ugPACK.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugPACK.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPACK.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance113.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance113.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance113.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance113.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPACK.DisplayLayout.GroupByBox.Appearance = appearance113;
            appearance86.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPACK.DisplayLayout.GroupByBox.BandLabelAppearance = appearance86;
            this.ugPACK.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPACK.DisplayLayout.GroupByBox.Hidden = true;
            appearance89.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance89.BackColor2 = System.Drawing.SystemColors.Control;
            appearance89.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance89.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPACK.DisplayLayout.GroupByBox.PromptAppearance = appearance89;
            this.ugPACK.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPACK.DisplayLayout.MaxRowScrollRegions = 1;
            appearance90.BackColor = System.Drawing.SystemColors.Window;
            appearance90.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPACK.DisplayLayout.Override.ActiveCellAppearance = appearance90;
            appearance87.BackColor = System.Drawing.SystemColors.Highlight;
            appearance87.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPACK.DisplayLayout.Override.ActiveRowAppearance = appearance87;
            this.ugPACK.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugPACK.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugPACK.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugPACK.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPACK.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance93.BackColor = System.Drawing.SystemColors.Window;
            this.ugPACK.DisplayLayout.Override.CardAreaAppearance = appearance93;
            appearance97.BorderColor = System.Drawing.Color.Silver;
            appearance97.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPACK.DisplayLayout.Override.CellAppearance = appearance97;
            this.ugPACK.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPACK.DisplayLayout.Override.CellPadding = 0;
            this.ugPACK.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.VisibleRows;
            appearance84.BackColor = System.Drawing.SystemColors.Control;
            appearance84.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance84.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance84.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance84.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPACK.DisplayLayout.Override.GroupByRowAppearance = appearance84;
            appearance77.TextHAlignAsString = "Left";
            this.ugPACK.DisplayLayout.Override.HeaderAppearance = appearance77;
            this.ugPACK.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPACK.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance78.BackColor = System.Drawing.SystemColors.Window;
            appearance78.BorderColor = System.Drawing.Color.Silver;
            this.ugPACK.DisplayLayout.Override.RowAppearance = appearance78;
            this.ugPACK.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance79.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPACK.DisplayLayout.Override.TemplateAddRowAppearance = appearance79;
            this.ugPACK.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPACK.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPACK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPACK.Location = new System.Drawing.Point(0, 0);
            this.ugPACK.Name = "ugPACK";
            this.ugPACK.Size = new System.Drawing.Size(558, 455);
            this.ugPACK.TabIndex = 0;
            this.ugPACK.Text = "ultraGrid1";
            this.ugPACK.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugPACK_DoubleClickCell);
            this.ugPACK.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugPACK_DoubleClickRow);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.splitter1);
            this.ultraTabPageControl6.Controls.Add(this.ugResultByPerson);
            this.ultraTabPageControl6.Controls.Add(this.ugResultAll);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(558, 455);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 312);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(558, 3);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // ugResultByPerson
            // 
            this.ugResultByPerson.DataSource = this.resultByPersBS;
            appearance75.BackColor = System.Drawing.SystemColors.Window;
            appearance75.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugResultByPerson.DisplayLayout.Appearance = appearance75;
            this.ugResultByPerson.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugResultByPerson.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugResultByPerson.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance108.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance108.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance108.BorderColor = System.Drawing.SystemColors.Window;
            this.ugResultByPerson.DisplayLayout.GroupByBox.Appearance = appearance108;
            appearance109.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugResultByPerson.DisplayLayout.GroupByBox.BandLabelAppearance = appearance109;
            this.ugResultByPerson.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugResultByPerson.DisplayLayout.GroupByBox.Hidden = true;
            appearance110.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance110.BackColor2 = System.Drawing.SystemColors.Control;
            appearance110.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance110.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugResultByPerson.DisplayLayout.GroupByBox.PromptAppearance = appearance110;
            this.ugResultByPerson.DisplayLayout.MaxColScrollRegions = 1;
            this.ugResultByPerson.DisplayLayout.MaxRowScrollRegions = 1;
            appearance111.BackColor = System.Drawing.SystemColors.Window;
            appearance111.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugResultByPerson.DisplayLayout.Override.ActiveCellAppearance = appearance111;
            appearance112.BackColor = System.Drawing.SystemColors.Highlight;
            appearance112.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugResultByPerson.DisplayLayout.Override.ActiveRowAppearance = appearance112;
            this.ugResultByPerson.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugResultByPerson.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugResultByPerson.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugResultByPerson.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugResultByPerson.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance125.BackColor = System.Drawing.SystemColors.Window;
            this.ugResultByPerson.DisplayLayout.Override.CardAreaAppearance = appearance125;
            appearance127.BorderColor = System.Drawing.Color.Silver;
            appearance127.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugResultByPerson.DisplayLayout.Override.CellAppearance = appearance127;
            this.ugResultByPerson.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugResultByPerson.DisplayLayout.Override.CellPadding = 0;
            appearance118.BackColor = System.Drawing.SystemColors.Control;
            appearance118.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance118.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance118.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance118.BorderColor = System.Drawing.SystemColors.Window;
            this.ugResultByPerson.DisplayLayout.Override.GroupByRowAppearance = appearance118;
            appearance115.TextHAlignAsString = "Left";
            this.ugResultByPerson.DisplayLayout.Override.HeaderAppearance = appearance115;
            this.ugResultByPerson.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugResultByPerson.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance117.BackColor = System.Drawing.SystemColors.Window;
            appearance117.BorderColor = System.Drawing.Color.Silver;
            this.ugResultByPerson.DisplayLayout.Override.RowAppearance = appearance117;
            this.ugResultByPerson.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance119.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugResultByPerson.DisplayLayout.Override.TemplateAddRowAppearance = appearance119;
            this.ugResultByPerson.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugResultByPerson.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugResultByPerson.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugResultByPerson.Location = new System.Drawing.Point(0, 312);
            this.ugResultByPerson.Name = "ugResultByPerson";
            this.ugResultByPerson.Size = new System.Drawing.Size(558, 143);
            this.ugResultByPerson.TabIndex = 1;
            this.ugResultByPerson.Text = "ultraGrid1";
            // 
            // ugResultAll
            // 
            this.ugResultAll.DataSource = this.resultAllBS;
            appearance72.BackColor = System.Drawing.SystemColors.Window;
            appearance72.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugResultAll.DisplayLayout.Appearance = appearance72;
            this.ugResultAll.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ugResultAll.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugResultAll.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance91.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance91.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance91.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance91.BorderColor = System.Drawing.SystemColors.Window;
            this.ugResultAll.DisplayLayout.GroupByBox.Appearance = appearance91;
            appearance80.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugResultAll.DisplayLayout.GroupByBox.BandLabelAppearance = appearance80;
            this.ugResultAll.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugResultAll.DisplayLayout.GroupByBox.Hidden = true;
            appearance81.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance81.BackColor2 = System.Drawing.SystemColors.Control;
            appearance81.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance81.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugResultAll.DisplayLayout.GroupByBox.PromptAppearance = appearance81;
            this.ugResultAll.DisplayLayout.MaxColScrollRegions = 1;
            this.ugResultAll.DisplayLayout.MaxRowScrollRegions = 1;
            appearance82.BackColor = System.Drawing.SystemColors.Window;
            appearance82.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugResultAll.DisplayLayout.Override.ActiveCellAppearance = appearance82;
            appearance120.BackColor = System.Drawing.SystemColors.Highlight;
            appearance120.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugResultAll.DisplayLayout.Override.ActiveRowAppearance = appearance120;
            this.ugResultAll.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugResultAll.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugResultAll.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ugResultAll.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugResultAll.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugResultAll.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugResultAll.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugResultAll.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugResultAll.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance114.BackColor = System.Drawing.SystemColors.Window;
            this.ugResultAll.DisplayLayout.Override.CardAreaAppearance = appearance114;
            appearance116.BorderColor = System.Drawing.Color.Silver;
            appearance116.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugResultAll.DisplayLayout.Override.CellAppearance = appearance116;
            this.ugResultAll.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugResultAll.DisplayLayout.Override.CellPadding = 0;
            appearance107.BackColor = System.Drawing.SystemColors.Control;
            appearance107.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance107.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance107.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance107.BorderColor = System.Drawing.SystemColors.Window;
            this.ugResultAll.DisplayLayout.Override.GroupByRowAppearance = appearance107;
            appearance104.TextHAlignAsString = "Left";
            this.ugResultAll.DisplayLayout.Override.HeaderAppearance = appearance104;
            this.ugResultAll.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.ugResultAll.DisplayLayout.Override.MaxSelectedRows = 1;
            appearance105.BackColor = System.Drawing.SystemColors.Window;
            appearance105.BorderColor = System.Drawing.Color.Silver;
            this.ugResultAll.DisplayLayout.Override.RowAppearance = appearance105;
            this.ugResultAll.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugResultAll.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugResultAll.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugResultAll.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance106.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugResultAll.DisplayLayout.Override.TemplateAddRowAppearance = appearance106;
            this.ugResultAll.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugResultAll.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugResultAll.DisplayLayout.UseFixedHeaders = true;
            this.ugResultAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.ugResultAll.Location = new System.Drawing.Point(0, 0);
            this.ugResultAll.MinimumSize = new System.Drawing.Size(550, 312);
            this.ugResultAll.Name = "ugResultAll";
            this.ugResultAll.Size = new System.Drawing.Size(558, 312);
            this.ugResultAll.TabIndex = 0;
            this.ugResultAll.Text = "ultraGrid1";
            this.ugResultAll.AfterRowActivate += new System.EventHandler(this.ugResultAll_AfterRowActivate);
            // 
            // zvitColorPanel1
            // 
            this.zvitColorPanel1.Controls.Add(this.ulvPersonification);
            this.zvitColorPanel1.Controls.Add(this.ultraLabel55);
            this.zvitColorPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitColorPanel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorPanel1.Name = "zvitColorPanel1";
            this.zvitColorPanel1.Padding = new System.Windows.Forms.Padding(6);
            this.zvitColorPanel1.Size = new System.Drawing.Size(200, 455);
            this.zvitColorPanel1.TabIndex = 2;
            // 
            // ulvPersonification
            // 
            this.ulvPersonification.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraListViewItem1.Key = "0";
            ultraListViewItem2.Key = "1";
            ultraListViewItem3.Key = "2";
            ultraListViewItem4.Key = "3";
            ultraListViewItem5.Key = "4";
            ultraListViewItem6.Key = "5";
            this.ulvPersonification.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3,
            ultraListViewItem4,
            ultraListViewItem5,
            ultraListViewItem6});
            this.ulvPersonification.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.ulvPersonification.ItemSettings.HideSelection = false;
            this.ulvPersonification.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.ulvPersonification.Location = new System.Drawing.Point(6, 34);
            this.ulvPersonification.Name = "ulvPersonification";
            this.ulvPersonification.Size = new System.Drawing.Size(188, 415);
            this.ulvPersonification.TabIndex = 6;
            this.ulvPersonification.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ulvPersonification.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ulvPersonification.ViewSettingsList.MultiColumn = false;
            this.ulvPersonification.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.ulvPersonification_ItemActivated);
            // 
            // ultraLabel55
            // 
            appearance9.TextVAlignAsString = "Middle";
            this.ultraLabel55.Appearance = appearance9;
            this.ultraLabel55.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel55.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel55.Location = new System.Drawing.Point(6, 6);
            this.ultraLabel55.Name = "ultraLabel55";
            this.ultraLabel55.Size = new System.Drawing.Size(188, 28);
            this.ultraLabel55.TabIndex = 5;
            this.ultraLabel55.Text = "Персоніфікація";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.utcPersonification);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(564, 455);
            this.panel1.TabIndex = 3;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tscbYear,
            this.tslblBSVType,
            this.tscbBSVType});
            this.toolStrip1.Location = new System.Drawing.Point(6, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(558, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel1.Text = "Рік :";
            // 
            // tscbYear
            // 
            this.tscbYear.Name = "tscbYear";
            this.tscbYear.Size = new System.Drawing.Size(80, 25);
            this.tscbYear.SelectedIndexChanged += new System.EventHandler(this.tscbYear_SelectedIndexChanged);
            // 
            // tslblBSVType
            // 
            this.tslblBSVType.Name = "tslblBSVType";
            this.tslblBSVType.Size = new System.Drawing.Size(76, 22);
            this.tslblBSVType.Text = "Тип форми :";
            // 
            // tscbBSVType
            // 
            this.tscbBSVType.Name = "tscbBSVType";
            this.tscbBSVType.Size = new System.Drawing.Size(150, 25);
            this.tscbBSVType.SelectedIndexChanged += new System.EventHandler(this.tscbBSVType_SelectedIndexChanged);
            // 
            // utcPersonification
            // 
            this.utcPersonification.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcPersonification.Controls.Add(this.ultraTabPageControl1);
            this.utcPersonification.Controls.Add(this.ultraTabPageControl2);
            this.utcPersonification.Controls.Add(this.ultraTabPageControl3);
            this.utcPersonification.Controls.Add(this.ultraTabPageControl4);
            this.utcPersonification.Controls.Add(this.ultraTabPageControl5);
            this.utcPersonification.Controls.Add(this.ultraTabPageControl6);
            this.utcPersonification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcPersonification.Location = new System.Drawing.Point(6, 0);
            this.utcPersonification.Name = "utcPersonification";
            this.utcPersonification.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcPersonification.Size = new System.Drawing.Size(558, 455);
            this.utcPersonification.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.utcPersonification.TabIndex = 2;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "indani";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "sp";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "spp";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "bsv";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "pack";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Text = "result";
            this.utcPersonification.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(558, 455);
            // 
            // UCPersonification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitColorPanel1);
            this.Name = "UCPersonification";
            this.Size = new System.Drawing.Size(764, 455);
            this.Load += new System.EventHandler(this.UCPersonification_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugIndani)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.indaniBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teldanexDS)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugSP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spBS)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugSPP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sppBS)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugBSV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsvBS)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPACK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.packBS)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugResultByPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultByPersBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugResultAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultAllBS)).EndInit();
            this.zvitColorPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulvPersonification)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcPersonification)).EndInit();
            this.utcPersonification.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcPersonification;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugIndani;
        private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
        private Infragistics.Win.UltraWinListView.UltraListView ulvPersonification;
        private ZvitClientInterface.ZvitColorLabel ultraLabel55;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSP;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSPP;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugBSV;
        private System.Windows.Forms.BindingSource indaniBS;
        private System.Windows.Forms.BindingSource spBS;
        private System.Windows.Forms.BindingSource sppBS;
        private System.Windows.Forms.BindingSource bsvBS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private ZvitData.PFUDS teldanexDS;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugPACK;
        private System.Windows.Forms.BindingSource packBS;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugResultByPerson;
        private System.Windows.Forms.BindingSource resultByPersBS;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugResultAll;
        private System.Windows.Forms.BindingSource resultAllBS;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tscbYear;
        private System.Windows.Forms.ToolStripLabel tslblBSVType;
        private System.Windows.Forms.ToolStripComboBox tscbBSVType;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    }
}
