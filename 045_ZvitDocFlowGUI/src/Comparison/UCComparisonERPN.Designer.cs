namespace ZvitDocFlowGUI.Comparison
{
    partial class UCComparisonERPN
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATE1");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATE2");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCTYPE");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPNSELL");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IPNBUY");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SUMVAT");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PERSONNAME");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATE3");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATEUNLOCK");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UNLOCKEDIMG");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INPRODIMG");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UNLOCKED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INPROD");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(196844532);
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DATE1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NUM");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DATE2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DOCTYPE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IPNSELL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IPNBUY");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SUMVAT");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("PERSONNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DATE3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DATEUNLOCK");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ROUTE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UNLOCKEDIMG");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("INPRODIMG");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UNLOCKED");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("INPROD");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CARDCODE");
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDATE");
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ISFILL", -1, 196844532);
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERNUM");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTACTUAL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERIMG");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RCVDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTREAL");
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CNTREQ");
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FORDATE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("QRYCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHKBYDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHKBYLIST");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SENDDATESMKOR");
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERNUMSMKOR");
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERIMGSMKOR");
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ANSWERCODESMKOR");
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(196844532);
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SENDDATE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ISFILL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ANSWERNUM");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ANSWERCODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CNTACTUAL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ANSWERIMG");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("RCVDATE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DOCNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CNTREAL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CNTREQ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FORDATE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("QRYCODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("REQCODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CHKBYDATE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CHKBYLIST");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SENDDATESMKOR");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ANSWERNUMSMKOR");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ANSWERIMGSMKOR");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ANSWERCODESMKOR");
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REALCNT");
            Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQCNT", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTENAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REALCNT1", 0);
            Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("REQCNT1", 1);
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelND = new System.Windows.Forms.Panel();
            this.uFLink = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.gridMoreDetails = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panel5 = new System.Windows.Forms.Panel();
            this.detailsButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridDetail = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.uLblLastReqAnswerTime = new Infragistics.Win.Misc.UltraLabel();
            this.uChkEdGetFiles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridMain = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelAtt = new System.Windows.Forms.Panel();
            this.uLbl3 = new Infragistics.Win.Misc.UltraLabel();
            this.uLbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.uLblNoActual = new Infragistics.Win.Misc.UltraLabel();
            this.uLblDocumentInfo = new Infragistics.Win.Misc.UltraLabel();
            this.uLblAttention = new Infragistics.Win.Misc.UltraLabel();
            this.panelOk = new System.Windows.Forms.Panel();
            this.uLblMail = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitColorLabel2 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uceCreateReq = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCmbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uCmbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uDTEditorBegin = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uDTEditorEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraOptionSet1 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uBtnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.panelND.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMoreDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkEdGetFiles)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.panelAtt.SuspendLayout();
            this.panelOk.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).BeginInit();
            this.ultraTabControl2.SuspendLayout();
            this.zvitColorPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreateReq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorBegin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.AutoScroll = true;
            this.ultraTabPageControl1.Controls.Add(this.panelND);
            this.ultraTabPageControl1.Controls.Add(this.panel7);
            this.ultraTabPageControl1.Controls.Add(this.panel5);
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
            this.panelND.Location = new System.Drawing.Point(0, 795);
            this.panelND.MinimumSize = new System.Drawing.Size(200, 30);
            this.panelND.Name = "panelND";
            this.panelND.Padding = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.panelND.Size = new System.Drawing.Size(747, 31);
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
            this.uFLink.Size = new System.Drawing.Size(707, 27);
            this.uFLink.TabIndex = 3;
            this.uFLink.TabStop = true;
            this.uFLink.Value = "<span style=\"font-weight:bold;\">Наступні дії: <br/></span><br/>";
            appearance4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uFLink.VisitedLinkAppearance = appearance4;
            this.uFLink.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.uFLinkMail_LinkClicked);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.gridMoreDetails);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 545);
            this.panel7.MinimumSize = new System.Drawing.Size(200, 150);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(20, 5, 40, 5);
            this.panel7.Size = new System.Drawing.Size(747, 250);
            this.panel7.TabIndex = 30;
            this.panel7.Visible = false;
            // 
            // gridMoreDetails
            // 
            this.gridMoreDetails.DataSource = this.ultraDataSource2;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridMoreDetails.DisplayLayout.Appearance = appearance5;
            this.gridMoreDetails.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance10.TextHAlignAsString = "Center";
            ultraGridColumn1.CellAppearance = appearance10;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn1.Format = "dd/MM/yyyy";
            appearance11.TextHAlignAsString = "Center";
            ultraGridColumn1.Header.Appearance = appearance11;
            ultraGridColumn1.Header.Caption = "Дата внесення відомостей продавцем до ЄРПН";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 47;
            appearance12.TextHAlignAsString = "Center";
            ultraGridColumn5.CellAppearance = appearance12;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance13.TextHAlignAsString = "Center";
            ultraGridColumn5.Header.Appearance = appearance13;
            ultraGridColumn5.Header.Caption = "Номер документу";
            ultraGridColumn5.Header.VisiblePosition = 1;
            ultraGridColumn5.Width = 35;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance14.TextHAlignAsString = "Center";
            ultraGridColumn6.CellAppearance = appearance14;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn6.Format = "dd/MM/yyyy";
            appearance15.TextHAlignAsString = "Center";
            ultraGridColumn6.Header.Appearance = appearance15;
            ultraGridColumn6.Header.Caption = "Дата виписки документу";
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Width = 53;
            appearance16.TextHAlignAsString = "Center";
            ultraGridColumn7.CellAppearance = appearance16;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance17.TextHAlignAsString = "Center";
            ultraGridColumn7.Header.Appearance = appearance17;
            ultraGridColumn7.Header.Caption = "Вид документа";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.Width = 61;
            appearance18.TextHAlignAsString = "Center";
            ultraGridColumn8.CellAppearance = appearance18;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance19.TextHAlignAsString = "Center";
            ultraGridColumn8.Header.Appearance = appearance19;
            ultraGridColumn8.Header.Caption = "ІПН продавця";
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Width = 61;
            appearance20.TextHAlignAsString = "Center";
            ultraGridColumn9.CellAppearance = appearance20;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance21.TextHAlignAsString = "Center";
            ultraGridColumn9.Header.Appearance = appearance21;
            ultraGridColumn9.Header.Caption = "ІПН покупця";
            ultraGridColumn9.Header.VisiblePosition = 5;
            ultraGridColumn9.Width = 61;
            appearance22.TextHAlignAsString = "Center";
            ultraGridColumn10.CellAppearance = appearance22;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn10.Format = "#0.00";
            appearance23.TextHAlignAsString = "Center";
            ultraGridColumn10.Header.Appearance = appearance23;
            ultraGridColumn10.Header.Caption = "Сума ПДВ";
            ultraGridColumn10.Header.VisiblePosition = 6;
            ultraGridColumn10.Width = 61;
            appearance24.TextHAlignAsString = "Center";
            ultraGridColumn11.CellAppearance = appearance24;
            ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance25.TextHAlignAsString = "Center";
            ultraGridColumn11.Header.Appearance = appearance25;
            ultraGridColumn11.Header.Caption = "ПІБ Уповноваженої особи";
            ultraGridColumn11.Header.VisiblePosition = 7;
            ultraGridColumn11.Width = 66;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance26.TextHAlignAsString = "Center";
            ultraGridColumn12.CellAppearance = appearance26;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn12.Format = "dd/MM/yyyy";
            appearance27.TextHAlignAsString = "Center";
            ultraGridColumn12.Header.Appearance = appearance27;
            ultraGridColumn12.Header.Caption = "Дата зупинення реєстрації в ЄРПН";
            ultraGridColumn12.Header.VisiblePosition = 8;
            ultraGridColumn12.Width = 61;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance28.TextHAlignAsString = "Center";
            ultraGridColumn13.CellAppearance = appearance26;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn13.Format = "dd/MM/yyyy";
            appearance29.TextHAlignAsString = "Center";
            ultraGridColumn13.Header.Appearance = appearance27;
            ultraGridColumn13.Header.Caption = "Дата отримання інформації про розблокування";
            ultraGridColumn13.Header.VisiblePosition = 9;
            ultraGridColumn13.Width = 61;
            appearance30.TextHAlignAsString = "Center";
            ultraGridColumn14.CellAppearance = appearance30;
            ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance31.TextHAlignAsString = "Center";
            ultraGridColumn14.Header.Appearance = appearance31;
            ultraGridColumn14.Header.Caption = "Напрямок";
            ultraGridColumn14.Header.VisiblePosition = 10;
            ultraGridColumn14.Width = 61;
            appearance32.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn15.CellAppearance = appearance32;
            ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance33.TextHAlignAsString = "Center";
            ultraGridColumn15.Header.Appearance = appearance33;
            ultraGridColumn15.Header.Caption = "Розблоковано";
            ultraGridColumn15.Header.VisiblePosition = 11;
            ultraGridColumn15.Width = 61;
            appearance34.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn16.CellAppearance = appearance34;
            ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance35.TextHAlignAsString = "Center";
            ultraGridColumn16.Header.Appearance = appearance35;
            ultraGridColumn16.Header.Caption = "Наявність у MIVENO";
            ultraGridColumn16.Header.VisiblePosition = 12;
            ultraGridColumn16.Width = 53;
            ultraGridColumn17.Header.VisiblePosition = 13;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 14;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 15;
            ultraGridColumn19.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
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
            ultraGridColumn19});
            appearance40.TextHAlignAsString = "Center";
            ultraGridBand1.Header.Appearance = appearance40;
            ultraGridBand1.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.gridMoreDetails.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridMoreDetails.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance41.FontData.BoldAsString = "True";
            appearance41.TextHAlignAsString = "Left";
            this.gridMoreDetails.DisplayLayout.CaptionAppearance = appearance41;
            this.gridMoreDetails.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.gridMoreDetails.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridMoreDetails.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
            this.gridMoreDetails.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMoreDetails.DisplayLayout.GroupByBox.Hidden = true;
            appearance44.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance44.BackColor2 = System.Drawing.SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridMoreDetails.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
            this.gridMoreDetails.DisplayLayout.MaxColScrollRegions = 1;
            this.gridMoreDetails.DisplayLayout.MaxRowScrollRegions = 1;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridMoreDetails.DisplayLayout.Override.ActiveCellAppearance = appearance45;
            appearance46.BackColor = System.Drawing.SystemColors.Highlight;
            appearance46.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridMoreDetails.DisplayLayout.Override.ActiveRowAppearance = appearance46;
            this.gridMoreDetails.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridMoreDetails.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridMoreDetails.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridMoreDetails.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridMoreDetails.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.gridMoreDetails.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridMoreDetails.DisplayLayout.Override.CellAppearance = appearance48;
            this.gridMoreDetails.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridMoreDetails.DisplayLayout.Override.CellPadding = 0;
            this.gridMoreDetails.DisplayLayout.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            appearance49.BackColor = System.Drawing.SystemColors.Control;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.gridMoreDetails.DisplayLayout.Override.GroupByRowAppearance = appearance49;
            appearance50.TextHAlignAsString = "Left";
            this.gridMoreDetails.DisplayLayout.Override.HeaderAppearance = appearance50;
            this.gridMoreDetails.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridMoreDetails.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            this.gridMoreDetails.DisplayLayout.Override.RowAppearance = appearance51;
            this.gridMoreDetails.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridMoreDetails.DisplayLayout.Override.TemplateAddRowAppearance = appearance52;
            this.gridMoreDetails.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridMoreDetails.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem1.DataValue = 0;
            valueListItem1.DisplayText = "-";
            valueListItem2.DataValue = 1;
            valueListItem2.DisplayText = "Отримані";
            valueListItem3.DataValue = 2;
            valueListItem3.DisplayText = "Видані";
            valueList1.Key = "isFill";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.gridMoreDetails.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.gridMoreDetails.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridMoreDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMoreDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridMoreDetails.Location = new System.Drawing.Point(20, 5);
            this.gridMoreDetails.MinimumSize = new System.Drawing.Size(150, 100);
            this.gridMoreDetails.Name = "gridMoreDetails";
            this.gridMoreDetails.Size = new System.Drawing.Size(687, 240);
            this.gridMoreDetails.TabIndex = 26;
            this.gridMoreDetails.Text = "Інформація по ПН та РК, реєстрацію яких зупинено";
            this.gridMoreDetails.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridMoreDetails_InitializeRow);
            this.gridMoreDetails.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridMoreDetails_DoubleClickCell);
            // 
            // ultraDataSource2
            // 
            ultraDataColumn1.DataType = typeof(System.DateTime);
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn3.DataType = typeof(System.DateTime);
            ultraDataColumn13.DataType = typeof(short);
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16});
            // 
            // panel5
            // 
            this.panel5.AutoSize = true;
            this.panel5.Controls.Add(this.detailsButton);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 505);
            this.panel5.MinimumSize = new System.Drawing.Size(200, 30);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.panel5.Size = new System.Drawing.Size(747, 40);
            this.panel5.TabIndex = 29;
            // 
            // detailsButton
            // 
            this.detailsButton.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.detailsButton.Appearance.Options.UseFont = true;
            this.detailsButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.detailsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.detailsButton.Location = new System.Drawing.Point(20, 6);
            this.detailsButton.Margin = new System.Windows.Forms.Padding(4);
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Size = new System.Drawing.Size(159, 28);
            this.detailsButton.TabIndex = 38;
            this.detailsButton.Text = "Показати деталі";
            this.detailsButton.Click += new System.EventHandler(this.detailsButton_Click);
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
            this.panel4.Size = new System.Drawing.Size(747, 250);
            this.panel4.TabIndex = 28;
            // 
            // gridDetail
            // 
            this.gridDetail.DataSource = this.ultraDataSource1;
            appearance53.BackColor = System.Drawing.SystemColors.Window;
            appearance53.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridDetail.DisplayLayout.Appearance = appearance53;
            this.gridDetail.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn20.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance54.TextHAlignAsString = "Center";
            ultraGridColumn20.CellAppearance = appearance54;
            ultraGridColumn20.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn20.Format = "dd/MM/yyyy HH:mm";
            appearance55.TextHAlignAsString = "Center";
            ultraGridColumn20.Header.Appearance = appearance55;
            ultraGridColumn20.Header.Caption = "Дата і час відправки запиту (реєстрація)";
            ultraGridColumn20.Header.VisiblePosition = 2;
            ultraGridColumn20.MinWidth = 120;
            ultraGridColumn20.Width = 120;
            ultraGridColumn21.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance56.TextHAlignAsString = "Center";
            ultraGridColumn21.CellAppearance = appearance56;
            ultraGridColumn21.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance57.TextHAlignAsString = "Center";
            ultraGridColumn21.Header.Appearance = appearance57;
            ultraGridColumn21.Header.Caption = "Напрямок";
            ultraGridColumn21.Header.VisiblePosition = 1;
            ultraGridColumn21.MinWidth = 100;
            ultraGridColumn21.Width = 100;
            appearance58.TextHAlignAsString = "Center";
            ultraGridColumn22.CellAppearance = appearance58;
            ultraGridColumn22.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance59.TextHAlignAsString = "Center";
            ultraGridColumn22.Header.Appearance = appearance59;
            ultraGridColumn22.Header.Caption = "Номер запиту (реєстрація)";
            ultraGridColumn22.Header.VisiblePosition = 3;
            ultraGridColumn22.MinWidth = 100;
            ultraGridColumn22.Width = 100;
            ultraGridColumn23.Header.VisiblePosition = 4;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn23.Width = 74;
            ultraGridColumn24.Header.VisiblePosition = 5;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.Width = 87;
            appearance60.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn25.CellAppearance = appearance60;
            ultraGridColumn25.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance61.TextHAlignAsString = "Center";
            ultraGridColumn25.Header.Appearance = appearance61;
            ultraGridColumn25.Header.Caption = "Наявність витяга (реєстрація)";
            ultraGridColumn25.Header.VisiblePosition = 8;
            ultraGridColumn25.MinWidth = 100;
            ultraGridColumn25.Width = 100;
            ultraGridColumn26.Header.VisiblePosition = 6;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn26.Width = 76;
            ultraGridColumn27.Header.VisiblePosition = 7;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 94;
            appearance62.TextHAlignAsString = "Center";
            ultraGridColumn28.CellAppearance = appearance62;
            ultraGridColumn28.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance63.TextHAlignAsString = "Center";
            ultraGridColumn28.Header.Appearance = appearance63;
            ultraGridColumn28.Header.Caption = "Кількість у MIVENO (реєстрація)";
            ultraGridColumn28.Header.VisiblePosition = 12;
            ultraGridColumn28.MinWidth = 130;
            ultraGridColumn28.Width = 130;
            appearance64.TextHAlignAsString = "Center";
            ultraGridColumn29.CellAppearance = appearance64;
            ultraGridColumn29.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance65.TextHAlignAsString = "Center";
            ultraGridColumn29.Header.Appearance = appearance65;
            ultraGridColumn29.Header.Caption = "Кількість відповідно до Витягів (реєстрація)";
            ultraGridColumn29.Header.VisiblePosition = 13;
            ultraGridColumn29.MinWidth = 100;
            ultraGridColumn29.Width = 100;
            ultraGridColumn30.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance66.TextHAlignAsString = "Center";
            ultraGridColumn30.CellAppearance = appearance66;
            ultraGridColumn30.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn30.Format = "dd/MM/yyyy";
            appearance67.TextHAlignAsString = "Center";
            ultraGridColumn30.Header.Appearance = appearance67;
            ultraGridColumn30.Header.Caption = "На дату";
            ultraGridColumn30.Header.VisiblePosition = 0;
            ultraGridColumn30.MinWidth = 100;
            ultraGridColumn30.Width = 100;
            ultraGridColumn31.Header.Caption = "REQUEST GOVQRY CODE";
            ultraGridColumn31.Header.VisiblePosition = 14;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 87;
            ultraGridColumn32.Header.Caption = "REQUEST CARDCODE";
            ultraGridColumn32.Header.VisiblePosition = 15;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn32.Width = 87;
            ultraGridColumn33.Header.VisiblePosition = 16;
            ultraGridColumn33.Hidden = true;
            ultraGridColumn33.Width = 78;
            ultraGridColumn34.Header.VisiblePosition = 17;
            ultraGridColumn34.Hidden = true;
            ultraGridColumn34.Width = 87;
            ultraGridColumn35.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn35.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            appearance68.TextHAlignAsString = "Center";
            ultraGridColumn35.CellAppearance = appearance68;
            ultraGridColumn35.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn35.Format = "dd/MM/yyyy HH:mm";
            appearance69.TextHAlignAsString = "Center";
            ultraGridColumn35.Header.Appearance = appearance69;
            ultraGridColumn35.Header.Caption = "Дата і час відправки запиту (СМКОР)";
            ultraGridColumn35.Header.VisiblePosition = 9;
            ultraGridColumn35.MinWidth = 120;
            ultraGridColumn35.Width = 120;
            appearance70.TextHAlignAsString = "Center";
            ultraGridColumn36.CellAppearance = appearance70;
            ultraGridColumn36.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance71.TextHAlignAsString = "Center";
            ultraGridColumn36.Header.Appearance = appearance71;
            ultraGridColumn36.Header.Caption = "Номер запиту (СМКОР)";
            ultraGridColumn36.Header.VisiblePosition = 10;
            ultraGridColumn36.MinWidth = 100;
            ultraGridColumn36.Width = 100;
            appearance72.ImageHAlign = Infragistics.Win.HAlign.Center;
            ultraGridColumn37.CellAppearance = appearance72;
            ultraGridColumn37.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance73.TextHAlignAsString = "Center";
            ultraGridColumn37.Header.Appearance = appearance73;
            ultraGridColumn37.Header.Caption = "Наявність витяга (СМКОР)";
            ultraGridColumn37.Header.VisiblePosition = 11;
            ultraGridColumn37.MinWidth = 100;
            ultraGridColumn37.Width = 100;
            ultraGridColumn38.Header.VisiblePosition = 18;
            ultraGridColumn38.Hidden = true;
            ultraGridColumn38.Width = 14;
            ultraGridBand2.Columns.AddRange(new object[] {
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
            ultraGridColumn38});
            appearance74.TextHAlignAsString = "Center";
            ultraGridBand2.Header.Appearance = appearance74;
            ultraGridBand2.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.gridDetail.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.gridDetail.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance75.FontData.BoldAsString = "True";
            appearance75.TextHAlignAsString = "Left";
            this.gridDetail.DisplayLayout.CaptionAppearance = appearance75;
            this.gridDetail.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance76.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance76.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance76.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance76.BorderColor = System.Drawing.SystemColors.Window;
            this.gridDetail.DisplayLayout.GroupByBox.Appearance = appearance76;
            appearance77.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridDetail.DisplayLayout.GroupByBox.BandLabelAppearance = appearance77;
            this.gridDetail.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridDetail.DisplayLayout.GroupByBox.Hidden = true;
            appearance78.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance78.BackColor2 = System.Drawing.SystemColors.Control;
            appearance78.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance78.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridDetail.DisplayLayout.GroupByBox.PromptAppearance = appearance78;
            this.gridDetail.DisplayLayout.MaxColScrollRegions = 1;
            this.gridDetail.DisplayLayout.MaxRowScrollRegions = 1;
            appearance79.BackColor = System.Drawing.SystemColors.Window;
            appearance79.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridDetail.DisplayLayout.Override.ActiveCellAppearance = appearance79;
            appearance80.BackColor = System.Drawing.SystemColors.Highlight;
            appearance80.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridDetail.DisplayLayout.Override.ActiveRowAppearance = appearance80;
            this.gridDetail.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridDetail.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridDetail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridDetail.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridDetail.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance81.BackColor = System.Drawing.SystemColors.Window;
            this.gridDetail.DisplayLayout.Override.CardAreaAppearance = appearance81;
            appearance82.BorderColor = System.Drawing.Color.Silver;
            appearance82.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridDetail.DisplayLayout.Override.CellAppearance = appearance82;
            this.gridDetail.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridDetail.DisplayLayout.Override.CellPadding = 0;
            this.gridDetail.DisplayLayout.Override.ColumnHeaderTextOrientation = new Infragistics.Win.TextOrientationInfo(0, Infragistics.Win.TextFlowDirection.Horizontal);
            appearance83.BackColor = System.Drawing.SystemColors.Control;
            appearance83.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance83.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.BorderColor = System.Drawing.SystemColors.Window;
            this.gridDetail.DisplayLayout.Override.GroupByRowAppearance = appearance83;
            appearance84.TextHAlignAsString = "Left";
            this.gridDetail.DisplayLayout.Override.HeaderAppearance = appearance84;
            this.gridDetail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridDetail.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance85.BackColor = System.Drawing.SystemColors.Window;
            appearance85.BorderColor = System.Drawing.Color.Silver;
            this.gridDetail.DisplayLayout.Override.RowAppearance = appearance85;
            this.gridDetail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance86.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridDetail.DisplayLayout.Override.TemplateAddRowAppearance = appearance86;
            this.gridDetail.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridDetail.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            valueListItem4.DataValue = 0;
            valueListItem4.DisplayText = "-";
            valueListItem5.DataValue = 1;
            valueListItem5.DisplayText = "Отримані";
            valueListItem6.DataValue = 2;
            valueListItem6.DisplayText = "Видані";
            valueList2.Key = "isFill";
            valueList2.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.gridDetail.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList2});
            this.gridDetail.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridDetail.Location = new System.Drawing.Point(20, 5);
            this.gridDetail.MinimumSize = new System.Drawing.Size(150, 100);
            this.gridDetail.Name = "gridDetail";
            this.gridDetail.Size = new System.Drawing.Size(687, 240);
            this.gridDetail.TabIndex = 26;
            this.gridDetail.Text = "Інформація по запитах на дату";
            this.gridDetail.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid2_InitializeRow);
            this.gridDetail.AfterRowActivate += new System.EventHandler(this.ultraGrid2_AfterRowActivate);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn18.DataType = typeof(int);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29,
            ultraDataColumn30,
            ultraDataColumn31,
            ultraDataColumn32,
            ultraDataColumn33,
            ultraDataColumn34,
            ultraDataColumn35});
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
            this.panel3.Size = new System.Drawing.Size(747, 121);
            this.panel3.TabIndex = 27;
            // 
            // gridMain
            // 
            appearance87.BackColor = System.Drawing.SystemColors.Window;
            appearance87.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridMain.DisplayLayout.Appearance = appearance87;
            this.gridMain.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn39.Hidden = true;
            appearance88.TextHAlignAsString = "Center";
            ultraGridColumn40.CellAppearance = appearance88;
            ultraGridColumn40.Header.Caption = "Кількість зареєстрованих документів у MIVENO";
            ultraGridColumn40.Header.VisiblePosition = 2;
            ultraGridColumn40.Width = 155;
            appearance89.TextHAlignAsString = "Center";
            ultraGridColumn41.CellAppearance = appearance89;
            ultraGridColumn41.Header.Caption = "Кількість документів відповідно до Витягів ЄРПН";
            ultraGridColumn41.Header.VisiblePosition = 3;
            ultraGridColumn41.Width = 148;
            ultraGridColumn42.Header.Caption = "";
            ultraGridColumn42.Header.VisiblePosition = 1;
            ultraGridColumn42.MaxWidth = 100;
            ultraGridColumn42.MinWidth = 20;
            ultraGridColumn42.Width = 52;
            appearance90.TextHAlignAsString = "Center";
            ultraGridColumn43.CellAppearance = appearance90;
            ultraGridColumn43.Header.Caption = "Кількість документів у MIVENO із зупиненою реєстрацією";
            ultraGridColumn43.Header.VisiblePosition = 4;
            ultraGridColumn43.Width = 152;
            appearance91.TextHAlignAsString = "Center";
            ultraGridColumn44.CellAppearance = appearance91;
            ultraGridColumn44.Header.Caption = "Кількість документів із зупиненою реєстрацією відповідно до Витягів ЄРПН";
            ultraGridColumn44.Header.VisiblePosition = 5;
            ultraGridColumn44.Width = 161;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44});
            this.gridMain.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.gridMain.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance92.FontData.BoldAsString = "True";
            appearance92.TextHAlignAsString = "Left";
            this.gridMain.DisplayLayout.CaptionAppearance = appearance92;
            this.gridMain.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
            appearance93.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance93.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance93.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance93.BorderColor = System.Drawing.SystemColors.Window;
            this.gridMain.DisplayLayout.GroupByBox.Appearance = appearance93;
            appearance94.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridMain.DisplayLayout.GroupByBox.BandLabelAppearance = appearance94;
            this.gridMain.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridMain.DisplayLayout.GroupByBox.Hidden = true;
            appearance95.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance95.BackColor2 = System.Drawing.SystemColors.Control;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance95.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridMain.DisplayLayout.GroupByBox.PromptAppearance = appearance95;
            this.gridMain.DisplayLayout.MaxColScrollRegions = 1;
            this.gridMain.DisplayLayout.MaxRowScrollRegions = 1;
            appearance96.BackColor = System.Drawing.SystemColors.Window;
            appearance96.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridMain.DisplayLayout.Override.ActiveCellAppearance = appearance96;
            appearance97.BackColor = System.Drawing.SystemColors.Highlight;
            appearance97.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridMain.DisplayLayout.Override.ActiveRowAppearance = appearance97;
            this.gridMain.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridMain.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridMain.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridMain.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridMain.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance98.BackColor = System.Drawing.SystemColors.Window;
            this.gridMain.DisplayLayout.Override.CardAreaAppearance = appearance98;
            appearance99.BorderColor = System.Drawing.Color.Silver;
            appearance99.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.gridMain.DisplayLayout.Override.CellAppearance = appearance99;
            this.gridMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridMain.DisplayLayout.Override.CellPadding = 0;
            appearance100.BackColor = System.Drawing.SystemColors.Control;
            appearance100.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance100.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance100.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance100.BorderColor = System.Drawing.SystemColors.Window;
            this.gridMain.DisplayLayout.Override.GroupByRowAppearance = appearance100;
            appearance101.TextHAlignAsString = "Left";
            this.gridMain.DisplayLayout.Override.HeaderAppearance = appearance101;
            this.gridMain.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance102.BackColor = System.Drawing.SystemColors.Window;
            appearance102.BorderColor = System.Drawing.Color.Silver;
            this.gridMain.DisplayLayout.Override.RowAppearance = appearance102;
            this.gridMain.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance103.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridMain.DisplayLayout.Override.TemplateAddRowAppearance = appearance103;
            this.gridMain.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridMain.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridMain.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridMain.Location = new System.Drawing.Point(20, 0);
            this.gridMain.MinimumSize = new System.Drawing.Size(150, 100);
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(687, 121);
            this.gridMain.TabIndex = 1;
            this.gridMain.Text = "Інформація по звірці";
            this.gridMain.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            // 
            // panelAtt
            // 
            this.panelAtt.AutoSize = true;
            this.panelAtt.Controls.Add(this.uLbl3);
            this.panelAtt.Controls.Add(this.uLbl2);
            this.panelAtt.Controls.Add(this.uLblNoActual);
            this.panelAtt.Controls.Add(this.uLblDocumentInfo);
            this.panelAtt.Controls.Add(this.uLblAttention);
            this.panelAtt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAtt.Location = new System.Drawing.Point(0, 24);
            this.panelAtt.MaximumSize = new System.Drawing.Size(1500, 170);
            this.panelAtt.MinimumSize = new System.Drawing.Size(2, 110);
            this.panelAtt.Name = "panelAtt";
            this.panelAtt.Padding = new System.Windows.Forms.Padding(20, 5, 20, 5);
            this.panelAtt.Size = new System.Drawing.Size(747, 110);
            this.panelAtt.TabIndex = 27;
            // 
            // uLbl3
            // 
            this.uLbl3.AutoSize = true;
            this.uLbl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uLbl3.Location = new System.Drawing.Point(20, 68);
            this.uLbl3.MaximumSize = new System.Drawing.Size(0, 90);
            this.uLbl3.Name = "uLbl3";
            this.uLbl3.Size = new System.Drawing.Size(707, 37);
            this.uLbl3.TabIndex = 30;
            this.uLbl3.Text = "3";
            this.uLbl3.Visible = false;
            // 
            // uLbl2
            // 
            this.uLbl2.AutoSize = true;
            this.uLbl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLbl2.Location = new System.Drawing.Point(20, 54);
            this.uLbl2.Name = "uLbl2";
            this.uLbl2.Size = new System.Drawing.Size(707, 14);
            this.uLbl2.TabIndex = 29;
            this.uLbl2.Text = "2";
            this.uLbl2.Visible = false;
            // 
            // uLblNoActual
            // 
            this.uLblNoActual.AutoSize = true;
            this.uLblNoActual.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLblNoActual.Location = new System.Drawing.Point(20, 40);
            this.uLblNoActual.Name = "uLblNoActual";
            this.uLblNoActual.Size = new System.Drawing.Size(707, 14);
            this.uLblNoActual.TabIndex = 28;
            this.uLblNoActual.Text = "У Вас відсутній актуальний витяг на дату {0}. ";
            // 
            // uLblDocumentInfo
            // 
            this.uLblDocumentInfo.AutoSize = true;
            this.uLblDocumentInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLblDocumentInfo.Location = new System.Drawing.Point(20, 26);
            this.uLblDocumentInfo.Name = "uLblDocumentInfo";
            this.uLblDocumentInfo.Size = new System.Drawing.Size(707, 14);
            this.uLblDocumentInfo.TabIndex = 27;
            this.uLblDocumentInfo.Text = "Звірка документів виконується за датою їх реєстрації в ЄРПН.";
            this.uLblDocumentInfo.Font = new System.Drawing.Font(this.uLblDocumentInfo.Font, System.Drawing.FontStyle.Italic);
            // 
            // uLblAttention
            // 
            appearance104.BackColor = System.Drawing.Color.Transparent;
            appearance104.FontData.BoldAsString = "True";
            appearance104.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uLblAttention.Appearance = appearance104;
            this.uLblAttention.AutoSize = true;
            this.uLblAttention.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLblAttention.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uLblAttention.Location = new System.Drawing.Point(20, 5);
            this.uLblAttention.Name = "uLblAttention";
            this.uLblAttention.Size = new System.Drawing.Size(707, 21);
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
            this.panelOk.Size = new System.Drawing.Size(747, 24);
            this.panelOk.TabIndex = 27;
            // 
            // uLblMail
            // 
            this.uLblMail.AutoSize = true;
            this.uLblMail.Dock = System.Windows.Forms.DockStyle.Top;
            this.uLblMail.Location = new System.Drawing.Point(20, 5);
            this.uLblMail.Name = "uLblMail";
            this.uLblMail.Size = new System.Drawing.Size(707, 14);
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
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.ultraTabControl1.TabIndex = 6;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "tab2";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(764, 536);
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
            this.panel1.TabIndex = 23;
            // 
            // zvitColorLabel2
            // 
            appearance108.TextVAlignAsString = "Middle";
            this.zvitColorLabel2.Appearance = appearance108;
            this.zvitColorLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel2.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel2.Name = "zvitColorLabel2";
            this.zvitColorLabel2.Size = new System.Drawing.Size(764, 6);
            this.zvitColorLabel2.TabIndex = 5;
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
            this.ultraTabControl2.TabIndex = 27;
            this.ultraTabControl2.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab4.Key = "zvirka";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Звірка документів з ЄРПН";
            ultraTab3.Key = "juornal";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Журнал подій";
            this.ultraTabControl2.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab3});
            this.ultraTabControl2.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl2_SelectedTabChanged);
            this.ultraTabControl2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tcProps_KeyDown);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(1004, 0);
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
            this.zvitColorPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.uceCreateReq);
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
            // uceCreateReq
            // 
            this.uceCreateReq.Location = new System.Drawing.Point(5, 120);
            this.uceCreateReq.Name = "uceCreateReq";
            this.uceCreateReq.Size = new System.Drawing.Size(218, 59);
            this.uceCreateReq.TabIndex = 18;
            this.uceCreateReq.Text = "Виконувати запити на основі Рішень про реєстрацію в ЄРПН";
            // 
            // uCmbMonth
            // 
            this.uCmbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uCmbMonth.Location = new System.Drawing.Point(5, 33);
            this.uCmbMonth.Name = "uCmbMonth";
            this.uCmbMonth.Size = new System.Drawing.Size(100, 21);
            this.uCmbMonth.TabIndex = 13;
            // 
            // uCmbYear
            // 
            this.uCmbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uCmbYear.Location = new System.Drawing.Point(117, 33);
            this.uCmbYear.Name = "uCmbYear";
            this.uCmbYear.Size = new System.Drawing.Size(100, 21);
            this.uCmbYear.TabIndex = 14;
            // 
            // uDTEditorBegin
            // 
            this.uDTEditorBegin.DateTime = new System.DateTime(2023, 1, 26, 0, 0, 0, 0);
            this.uDTEditorBegin.Enabled = false;
            this.uDTEditorBegin.Location = new System.Drawing.Point(5, 93);
            this.uDTEditorBegin.Name = "uDTEditorBegin";
            this.uDTEditorBegin.Size = new System.Drawing.Size(100, 21);
            this.uDTEditorBegin.TabIndex = 16;
            this.uDTEditorBegin.Value = new System.DateTime(2023, 1, 26, 0, 0, 0, 0);
            this.uDTEditorBegin.ValueChanged += new System.EventHandler(this.uDTEditorBegin_ValueChanged);
            this.uDTEditorBegin.Validating += new System.ComponentModel.CancelEventHandler(this.uDTEditorBegin_Validating);
            // 
            // uDTEditorEnd
            // 
            this.uDTEditorEnd.DateTime = new System.DateTime(2023, 1, 26, 0, 0, 0, 0);
            this.uDTEditorEnd.Enabled = false;
            this.uDTEditorEnd.Location = new System.Drawing.Point(117, 93);
            this.uDTEditorEnd.Name = "uDTEditorEnd";
            this.uDTEditorEnd.Size = new System.Drawing.Size(100, 21);
            this.uDTEditorEnd.TabIndex = 17;
            this.uDTEditorEnd.Value = new System.DateTime(2023, 1, 26, 0, 0, 0, 0);
            this.uDTEditorEnd.ValueChanged += new System.EventHandler(this.uDTEditorEnd_ValueChanged);
            this.uDTEditorEnd.Validating += new System.ComponentModel.CancelEventHandler(this.uDTEditorEnd_Validating);
            // 
            // ultraOptionSet1
            // 
            this.ultraOptionSet1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSet1.CheckedIndex = 0;
            valueListItem7.DataValue = "perPriod";
            valueListItem7.DisplayText = "За період";
            valueListItem8.DataValue = "perInterval";
            valueListItem8.DisplayText = "За інтервал";
            this.ultraOptionSet1.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8});
            this.ultraOptionSet1.ItemSpacingVertical = 40;
            this.ultraOptionSet1.Location = new System.Drawing.Point(3, -8);
            this.ultraOptionSet1.Name = "ultraOptionSet1";
            this.ultraOptionSet1.Size = new System.Drawing.Size(161, 111);
            this.ultraOptionSet1.TabIndex = 2;
            this.ultraOptionSet1.Text = "За період";
            this.ultraOptionSet1.ValueChanged += new System.EventHandler(this.ultraOptionSet1_ValueChanged);
            // 
            // uBtnRefresh
            // 
            this.uBtnRefresh.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.uBtnRefresh.Appearance.Options.UseFont = true;
            this.uBtnRefresh.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.uBtnRefresh.Location = new System.Drawing.Point(28, 185);
            this.uBtnRefresh.Name = "uBtnRefresh";
            this.uBtnRefresh.Size = new System.Drawing.Size(173, 29);
            this.uBtnRefresh.TabIndex = 0;
            this.uBtnRefresh.Text = "Оновити інформацію";
            this.uBtnRefresh.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // zvitColorLabel1
            // 
            appearance109.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance109;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 6);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(226, 23);
            this.zvitColorLabel1.TabIndex = 1;
            this.zvitColorLabel1.Text = "Фільтр";
            // 
            // UCComparisonERPN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitColorPanel1);
            this.Controls.Add(this.ultraTabControl2);
            this.Name = "UCComparisonERPN";
            this.Size = new System.Drawing.Size(1008, 568);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.panelND.ResumeLayout(false);
            this.panelND.PerformLayout();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMoreDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChkEdGetFiles)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.panelAtt.ResumeLayout(false);
            this.panelAtt.PerformLayout();
            this.panelOk.ResumeLayout(false);
            this.panelOk.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl2)).EndInit();
            this.ultraTabControl2.ResumeLayout(false);
            this.zvitColorPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCreateReq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorBegin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTEditorEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridMain;
        DevExpress.XtraEditors.SimpleButton uBtnRefresh;
        Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSet1;
        Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorEnd;
        Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTEditorBegin;
        Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbYear;
        Infragistics.Win.UltraWinEditors.UltraComboEditor uCmbMonth;
        Infragistics.Win.UltraWinEditors.UltraCheckEditor uChkEdGetFiles;
        Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        System.Windows.Forms.Panel panel2;
        private Infragistics.Win.Misc.UltraLabel uLblLastReqAnswerTime;
        ZvitClientInterface.ZvitColorLabel zvitColorLabel2;
        Infragistics.Win.UltraWinGrid.UltraGrid gridDetail;
        System.Windows.Forms.Panel panel4;
        System.Windows.Forms.Panel panelAtt;
        Infragistics.Win.Misc.UltraLabel uLblMail;
        private System.Windows.Forms.Panel panelOk;
        System.Windows.Forms.Panel panel6;
        Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
        Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        System.Windows.Forms.Panel panel3;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCreateReq;
        System.Windows.Forms.Panel panel5;
        System.Windows.Forms.Panel panel7;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridMoreDetails;
        System.Windows.Forms.Panel panelND;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel uFLink;
        DevExpress.XtraEditors.SimpleButton detailsButton;
        Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private Infragistics.Win.Misc.UltraLabel uLbl2;
        private Infragistics.Win.Misc.UltraLabel uLblNoActual;
        private Infragistics.Win.Misc.UltraLabel uLblDocumentInfo;
        private Infragistics.Win.Misc.UltraLabel uLblAttention;
        private Infragistics.Win.Misc.UltraLabel uLbl3;
    }
}
