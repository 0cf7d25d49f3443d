namespace PayGUI.PayLicSchet
{
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinMaskedEdit;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinGrid;
    using ZvitClientInterface;

    public partial class LicSchet {
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton4 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton5 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton6 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton7 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton8 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton9 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton10 = new Infragistics.Win.UltraWinEditors.EditorButton("del");

            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upLS1 = new Infragistics.Win.Misc.UltraPanel();
            this.uceNEWRM = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uteREASONSZV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulREASONSZV = new Infragistics.Win.Misc.UltraLabel();
            this.umeDATEZV = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteNAKAZZV = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.umeDATEPR = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteNAKAZPR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.utProf3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utProf2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utProf1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.uteTn = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uteProfyNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteProfyName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulFrofy = new Infragistics.Win.Misc.UltraLabel();
            this.uteDiffNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteDiffName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulHardWrk = new Infragistics.Win.Misc.UltraLabel();
            this.uteQualifNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteQualifName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulCvalif = new Infragistics.Win.Misc.UltraLabel();
            this.uteTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteTitleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulTitle = new Infragistics.Win.Misc.UltraLabel();
            this.DT_END = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeBirthdate = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.DT_BEG = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ucheSPD = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheNRC = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheWOFee = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheWorkBook = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucheSPFU = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSex = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulSex = new Infragistics.Win.Misc.UltraLabel();
            this.uteINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulIndNum = new Infragistics.Win.Misc.UltraLabel();
            this.uteTn_old = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulTn = new Infragistics.Win.Misc.UltraLabel();
            this.ulDT_mod = new Infragistics.Win.Misc.UltraLabel();
            this.uteSalary = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRank = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteRankName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteSpSost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteSpSostName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteSysPayment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePaymentName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteGraphic = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteGraphicName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePost = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePostName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteDepCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtMName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtFName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulName1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.utxtLName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDepartment = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulBithday = new Infragistics.Win.Misc.UltraLabel();
            this.ulDismiss = new Infragistics.Win.Misc.UltraLabel();
            this.ulEmploy = new Infragistics.Win.Misc.UltraLabel();
            this.ulRang = new Infragistics.Win.Misc.UltraLabel();
            this.ulSpSost = new Infragistics.Win.Misc.UltraLabel();
            this.ulSalary = new Infragistics.Win.Misc.UltraLabel();
            this.ulPaySystem = new Infragistics.Win.Misc.UltraLabel();
            this.ulGraphic = new Infragistics.Win.Misc.UltraLabel();
            this.ulPost = new Infragistics.Win.Misc.UltraLabel();
            this.ulDep = new Infragistics.Win.Misc.UltraLabel();
            this.ulSoName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upLS2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox8 = new Infragistics.Win.Misc.UltraGroupBox();
            this.umeMobTel = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umePhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.uchUseMobilePhone = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.uteNameD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulNameD = new Infragistics.Win.Misc.UltraLabel();
            this.uteNameR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulNameR = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugbAccount = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugAccount = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.tsAccount = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbAddAcc = new System.Windows.Forms.ToolStripButton();
            this.tsbEditAcc = new System.Windows.Forms.ToolStripButton();
            this.tsbDelAcc = new System.Windows.Forms.ToolStripButton();
            this.pAccLeft = new System.Windows.Forms.Panel();
            this.ulAccount = new Infragistics.Win.Misc.UltraLabel();
            this.ugbCatZO = new Infragistics.Win.Misc.UltraGroupBox();
            this.ugCatZO = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tsbAddCatZO = new System.Windows.Forms.ToolStripButton();
            this.tsbEditCatZO = new System.Windows.Forms.ToolStripButton();
            this.tsbDelCatZO = new System.Windows.Forms.ToolStripButton();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulCatZOHint = new Infragistics.Win.Misc.UltraLabel();
            this.edCert = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulCert = new Infragistics.Win.Misc.UltraLabel();
            this.umePension = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uteInvalid = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulInvalid = new Infragistics.Win.Misc.UltraLabel();
            this.ulPension = new Infragistics.Win.Misc.UltraLabel();
            this.utePayNPP = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulNumbInPlat = new Infragistics.Win.Misc.UltraLabel();
            this.uteSchetCD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteSchet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utlCatZOCD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteCatZO = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteTaxInspCD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteTaxInsp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulSchet = new Infragistics.Win.Misc.UltraLabel();
            this.ulCatZO = new Infragistics.Win.Misc.UltraLabel();
            this.ulTaxInsp = new Infragistics.Win.Misc.UltraLabel();
            this.uteRNStrax = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulRNStrax = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugSeniority = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStripSen = new System.Windows.Forms.ToolStrip();
            this.tsbAddSen = new System.Windows.Forms.ToolStripButton();
            this.tsbDelSen = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugCalcPaper = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upCharge = new Infragistics.Win.Misc.UltraPanel();
            this.ugCharge = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugbChargeDetail = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulChargeHours = new Infragistics.Win.Misc.UltraLabel();
            this.ulChargeDays = new Infragistics.Win.Misc.UltraLabel();
            this.ulCalcCharge = new Infragistics.Win.Misc.UltraLabel();
            this.ulChargeSum = new Infragistics.Win.Misc.UltraLabel();
            this.ulChargePerc = new Infragistics.Win.Misc.UltraLabel();
            this.toolStripCharge = new System.Windows.Forms.ToolStrip();
            this.tsbChargeAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbChargeDel = new System.Windows.Forms.ToolStripButton();
            this.tsbChargeEdit = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upDeducate = new Infragistics.Win.Misc.UltraPanel();
            this.ugDeducate = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugbDeducate = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulDeducateHours = new Infragistics.Win.Misc.UltraLabel();
            this.ulDeducateDays = new Infragistics.Win.Misc.UltraLabel();
            this.ulCalcDeducate = new Infragistics.Win.Misc.UltraLabel();
            this.ulDeducateSum = new Infragistics.Win.Misc.UltraLabel();
            this.ulDeducatePerc = new Infragistics.Win.Misc.UltraLabel();
            this.toolStripDeducate = new System.Windows.Forms.ToolStrip();
            this.tsbDeducateAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDeducateDel = new System.Windows.Forms.ToolStripButton();
            this.tsbDeducateEdit = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upFund = new Infragistics.Win.Misc.UltraPanel();
            this.ugFund = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ugbFund = new Infragistics.Win.Misc.UltraGroupBox();
            this.ulFundCalc = new Infragistics.Win.Misc.UltraLabel();
            this.toolStripFund = new System.Windows.Forms.ToolStrip();
            this.tsbFundAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbFundDel = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upPilgis = new Infragistics.Win.Misc.UltraPanel();
            this.ugPilgi = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.toolStripPilgi = new System.Windows.Forms.ToolStrip();
            this.tsbAddPilgi = new System.Windows.Forms.ToolStripButton();
            this.tsbDelPilgi = new System.Windows.Forms.ToolStripButton();
            this.upPilgi = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ugMin = new ZvitClientInterface.InputGrid();
            this.toolStripMin = new System.Windows.Forms.ToolStrip();
            this.tsbAddMin = new System.Windows.Forms.ToolStripButton();
            this.tsbDelMin = new System.Windows.Forms.ToolStripButton();
            this.ultraToolbarsDockArea5 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea6 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea7 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea8 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ugExp = new ZvitClientInterface.InputGrid();
            this.toolStripEXP = new System.Windows.Forms.ToolStrip();
            this.tsbAddExp = new System.Windows.Forms.ToolStripButton();
            this.tsbDelExp = new System.Windows.Forms.ToolStripButton();
            this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.cbChernobyl = new System.Windows.Forms.CheckBox();
            this.cbDiffWork = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upIndexing = new Infragistics.Win.Misc.UltraPanel();
            this.ugIndex = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.upIndex1 = new Infragistics.Win.Misc.UltraPanel();
            this.cbNotIndexing = new System.Windows.Forms.CheckBox();
            this.cbResizeMinZrp = new System.Windows.Forms.CheckBox();
            this.toolStripIndex = new System.Windows.Forms.ToolStrip();
            this.tsbIndexAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbIndexDel = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upPass = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uteCatCh = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.utxtCatCh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.umeWhenGiveCh = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.utxtDocWhoGiveCh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDocNumCh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDocSeriesCh = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uteUNIQEDR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.umeWhenGive = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ucbUKR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utxtDocWhoGive = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDocSeries = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDoc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upAdress = new Infragistics.Win.Misc.UltraPanel();
            this.ugbAddress3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btAddress3_1 = new System.Windows.Forms.Button();
            this.btAddress3 = new System.Windows.Forms.Button();
            this.ufteAddress3 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ugbAddress2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btAddress2_1 = new System.Windows.Forms.Button();
            this.btAddress2 = new System.Windows.Forms.Button();
            this.ufteAddress2 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ugbAddress1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btAddress1_1 = new System.Windows.Forms.Button();
            this.btAddress1 = new System.Windows.Forms.Button();
            this.ufteAddress1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upPhoto = new Infragistics.Win.Misc.UltraPanel();
            this.pbPhoto = new System.Windows.Forms.PictureBox();
            this.toolStripFoto = new System.Windows.Forms.ToolStrip();
            this.tsbLoad = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveOnDisk = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upLeaves = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabelCoeff1 = new Infragistics.Win.Misc.UltraLabel();
            this.ugLeavesCoeff = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabelCoeff2 = new Infragistics.Win.Misc.UltraLabel();
            this.ugLeaves = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cbLeave4 = new System.Windows.Forms.CheckBox();
            this.cbLeave3 = new System.Windows.Forms.CheckBox();
            this.cbLeave2 = new System.Windows.Forms.CheckBox();
            this.cbLeave1 = new System.Windows.Forms.CheckBox();
            this.toolStripLeavesCoeff = new System.Windows.Forms.ToolStrip();
            this.tsbLeavesCoeffAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbLeavesCoeffEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbLeavesCoeffDel = new System.Windows.Forms.ToolStripButton();
            this.tsbLeavesCoeffRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbLeavesCoeffRefreshAll = new System.Windows.Forms.ToolStripButton();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.pHelp = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pMsg = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pForm = new System.Windows.Forms.Panel();
            this.pDoc = new System.Windows.Forms.Panel();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.utcData = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.pT2 = new System.Windows.Forms.Panel();
            this.pT2_1 = new System.Windows.Forms.Panel();
            this.pR2 = new System.Windows.Forms.Panel();
            this.pT1 = new System.Windows.Forms.Panel();
            this.pT1_1 = new System.Windows.Forms.Panel();
            this.pR1 = new System.Windows.Forms.Panel();
            this.pWrkNav = new System.Windows.Forms.Panel();
            this.uteWrkNav = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulDoc = new Infragistics.Win.Misc.UltraLabel();
            this.pPart = new System.Windows.Forms.Panel();
            this.ulvMenu = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ulParts = new Infragistics.Win.Misc.UltraLabel();
            this.tsNavPage = new System.Windows.Forms.ToolStrip();
            this.tsbPageFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPagePrev = new System.Windows.Forms.ToolStripButton();
            this.tstbPage = new System.Windows.Forms.ToolStripTextBox();
            this.tsbPageNext = new System.Windows.Forms.ToolStripButton();
            this.tsbPageLast = new System.Windows.Forms.ToolStripButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.upLS1.ClientArea.SuspendLayout();
            this.upLS1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceNEWRM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteREASONSZV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNAKAZZV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNAKAZPR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utProf3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utProf2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utProf1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteProfyNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteProfyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDiffNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDiffName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteQualifNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteQualifName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTitleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheNRC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheWOFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheWorkBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheSPFU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTn_old)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRankName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSpSost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSpSostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSysPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePaymentName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGraphic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteGraphicName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePostName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDepCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtMName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDepartment)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.upLS2.ClientArea.SuspendLayout();
            this.upLS2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
            this.ultraGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchUseMobilePhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNameD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNameR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAccount)).BeginInit();
            this.ugbAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAccount)).BeginInit();
            this.tsAccount.SuspendLayout();
            this.pAccLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbCatZO)).BeginInit();
            this.ugbCatZO.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCatZO)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteInvalid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePayNPP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSchetCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSchet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utlCatZOCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteCatZO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTaxInspCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteTaxInsp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteRNStrax)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSeniority)).BeginInit();
            this.toolStripSen.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCalcPaper)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.upCharge.ClientArea.SuspendLayout();
            this.upCharge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbChargeDetail)).BeginInit();
            this.ugbChargeDetail.SuspendLayout();
            this.toolStripCharge.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.upDeducate.ClientArea.SuspendLayout();
            this.upDeducate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDeducate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbDeducate)).BeginInit();
            this.ugbDeducate.SuspendLayout();
            this.toolStripDeducate.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.upFund.ClientArea.SuspendLayout();
            this.upFund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbFund)).BeginInit();
            this.ugbFund.SuspendLayout();
            this.toolStripFund.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.upPilgis.ClientArea.SuspendLayout();
            this.upPilgis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPilgi)).BeginInit();
            this.toolStripPilgi.SuspendLayout();
            this.upPilgi.ClientArea.SuspendLayout();
            this.upPilgi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugMin)).BeginInit();
            this.toolStripMin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugExp)).BeginInit();
            this.toolStripEXP.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.upIndexing.ClientArea.SuspendLayout();
            this.upIndexing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugIndex)).BeginInit();
            this.upIndex1.ClientArea.SuspendLayout();
            this.upIndex1.SuspendLayout();
            this.toolStripIndex.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.upPass.ClientArea.SuspendLayout();
            this.upPass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteCatCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCatCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDocWhoGiveCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDocNumCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDocSeriesCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteUNIQEDR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbUKR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDocWhoGive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDocSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDoc)).BeginInit();
            this.ultraTabPageControl11.SuspendLayout();
            this.upAdress.ClientArea.SuspendLayout();
            this.upAdress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAddress3)).BeginInit();
            this.ugbAddress3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAddress2)).BeginInit();
            this.ugbAddress2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAddress1)).BeginInit();
            this.ugbAddress1.SuspendLayout();
            this.ultraTabPageControl12.SuspendLayout();
            this.upPhoto.ClientArea.SuspendLayout();
            this.upPhoto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPhoto)).BeginInit();
            this.toolStripFoto.SuspendLayout();
            this.ultraTabPageControl13.SuspendLayout();
            this.upLeaves.ClientArea.SuspendLayout();
            this.upLeaves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugLeavesCoeff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugLeaves)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.toolStripLeavesCoeff.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pForm.SuspendLayout();
            this.pDoc.SuspendLayout();
            this.pBackGround.SuspendLayout();
            this.pPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcData)).BeginInit();
            this.utcData.SuspendLayout();
            this.pT2.SuspendLayout();
            this.pT1.SuspendLayout();
            this.pWrkNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteWrkNav)).BeginInit();
            this.pPart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulvMenu)).BeginInit();
            this.tsNavPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.upLS1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(652, 664);
            // 
            // upLS1
            // 
            this.upLS1.AutoScroll = true;
            this.upLS1.ClientArea.Controls.Add(this.uceNEWRM);
            this.upLS1.ClientArea.Controls.Add(this.uteREASONSZV);
            this.upLS1.ClientArea.Controls.Add(this.ulREASONSZV);
            this.upLS1.ClientArea.Controls.Add(this.umeDATEZV);
            this.upLS1.ClientArea.Controls.Add(this.uteNAKAZZV);
            this.upLS1.ClientArea.Controls.Add(this.ultraLabel9);
            this.upLS1.ClientArea.Controls.Add(this.umeDATEPR);
            this.upLS1.ClientArea.Controls.Add(this.uteNAKAZPR);
            this.upLS1.ClientArea.Controls.Add(this.ultraLabel8);
            this.upLS1.ClientArea.Controls.Add(this.utProf3);
            this.upLS1.ClientArea.Controls.Add(this.utProf2);
            this.upLS1.ClientArea.Controls.Add(this.utProf1);
            this.upLS1.ClientArea.Controls.Add(this.ultraLabel7);
            this.upLS1.ClientArea.Controls.Add(this.uteTn);
            this.upLS1.ClientArea.Controls.Add(this.uteProfyNum);
            this.upLS1.ClientArea.Controls.Add(this.uteProfyName);
            this.upLS1.ClientArea.Controls.Add(this.ulFrofy);
            this.upLS1.ClientArea.Controls.Add(this.uteDiffNum);
            this.upLS1.ClientArea.Controls.Add(this.uteDiffName);
            this.upLS1.ClientArea.Controls.Add(this.ulHardWrk);
            this.upLS1.ClientArea.Controls.Add(this.uteQualifNum);
            this.upLS1.ClientArea.Controls.Add(this.uteQualifName);
            this.upLS1.ClientArea.Controls.Add(this.ulCvalif);
            this.upLS1.ClientArea.Controls.Add(this.uteTitle);
            this.upLS1.ClientArea.Controls.Add(this.uteTitleName);
            this.upLS1.ClientArea.Controls.Add(this.ulTitle);
            this.upLS1.ClientArea.Controls.Add(this.DT_END);
            this.upLS1.ClientArea.Controls.Add(this.umeBirthdate);
            this.upLS1.ClientArea.Controls.Add(this.DT_BEG);
            this.upLS1.ClientArea.Controls.Add(this.ucheSPD);
            this.upLS1.ClientArea.Controls.Add(this.ucheNRC);
            this.upLS1.ClientArea.Controls.Add(this.ucheWOFee);
            this.upLS1.ClientArea.Controls.Add(this.ucheWorkBook);
            this.upLS1.ClientArea.Controls.Add(this.ucheSPFU);
            this.upLS1.ClientArea.Controls.Add(this.uceSex);
            this.upLS1.ClientArea.Controls.Add(this.ulSex);
            this.upLS1.ClientArea.Controls.Add(this.uteINN);
            this.upLS1.ClientArea.Controls.Add(this.ulIndNum);
            this.upLS1.ClientArea.Controls.Add(this.uteTn_old);
            this.upLS1.ClientArea.Controls.Add(this.ulTn);
            this.upLS1.ClientArea.Controls.Add(this.ulDT_mod);
            this.upLS1.ClientArea.Controls.Add(this.uteSalary);
            this.upLS1.ClientArea.Controls.Add(this.uteRank);
            this.upLS1.ClientArea.Controls.Add(this.uteRankName);
            this.upLS1.ClientArea.Controls.Add(this.uteSpSost);
            this.upLS1.ClientArea.Controls.Add(this.uteSpSostName);
            this.upLS1.ClientArea.Controls.Add(this.uteSysPayment);
            this.upLS1.ClientArea.Controls.Add(this.utePaymentName);
            this.upLS1.ClientArea.Controls.Add(this.uteGraphic);
            this.upLS1.ClientArea.Controls.Add(this.uteGraphicName);
            this.upLS1.ClientArea.Controls.Add(this.utePost);
            this.upLS1.ClientArea.Controls.Add(this.utePostName);
            this.upLS1.ClientArea.Controls.Add(this.uteDepCode);
            this.upLS1.ClientArea.Controls.Add(this.utxtMName);
            this.upLS1.ClientArea.Controls.Add(this.utxtFName);
            this.upLS1.ClientArea.Controls.Add(this.ulName1);
            this.upLS1.ClientArea.Controls.Add(this.ulName);
            this.upLS1.ClientArea.Controls.Add(this.utxtLName);
            this.upLS1.ClientArea.Controls.Add(this.utxtDepartment);
            this.upLS1.ClientArea.Controls.Add(this.ulBithday);
            this.upLS1.ClientArea.Controls.Add(this.ulDismiss);
            this.upLS1.ClientArea.Controls.Add(this.ulEmploy);
            this.upLS1.ClientArea.Controls.Add(this.ulRang);
            this.upLS1.ClientArea.Controls.Add(this.ulSpSost);
            this.upLS1.ClientArea.Controls.Add(this.ulSalary);
            this.upLS1.ClientArea.Controls.Add(this.ulPaySystem);
            this.upLS1.ClientArea.Controls.Add(this.ulGraphic);
            this.upLS1.ClientArea.Controls.Add(this.ulPost);
            this.upLS1.ClientArea.Controls.Add(this.ulDep);
            this.upLS1.ClientArea.Controls.Add(this.ulSoName);
            this.upLS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upLS1.Location = new System.Drawing.Point(0, 0);
            this.upLS1.Name = "upLS1";
            this.upLS1.Size = new System.Drawing.Size(652, 664);
            this.upLS1.TabIndex = 0;
            // 
            // uceNEWRM
            // 
            this.uceNEWRM.Location = new System.Drawing.Point(22, 635);
            this.uceNEWRM.Name = "uceNEWRM";
            this.uceNEWRM.Size = new System.Drawing.Size(250, 20);
            this.uceNEWRM.TabIndex = 158;
            this.uceNEWRM.Text = "Ознака нового робочого місця";
            // 
            // uteREASONSZV
            // 
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.Key = "del";
            editorButton2.Text = " X ";
            this.uteREASONSZV.ButtonsRight.Add(editorButton1);
            this.uteREASONSZV.ButtonsRight.Add(editorButton2);
            this.uteREASONSZV.Location = new System.Drawing.Point(185, 293);
            this.uteREASONSZV.Name = "uteREASONSZV";
            this.uteREASONSZV.ReadOnly = true;
            this.uteREASONSZV.Size = new System.Drawing.Size(327, 21);
            this.uteREASONSZV.TabIndex = 156;
            // 
            // ulREASONSZV
            // 
            this.ulREASONSZV.Location = new System.Drawing.Point(22, 298);
            this.ulREASONSZV.Name = "ulREASONSZV";
            this.ulREASONSZV.Size = new System.Drawing.Size(158, 26);
            this.ulREASONSZV.TabIndex = 157;
            this.ulREASONSZV.Text = "Підстава припинення:";
            // 
            // umeDATEZV
            // 
            this.umeDATEZV.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.umeDATEZV.InputMask = "{date}";
            this.umeDATEZV.Location = new System.Drawing.Point(418, 267);
            this.umeDATEZV.Name = "umeDATEZV";
            this.umeDATEZV.NonAutoSizeHeight = 20;
            this.umeDATEZV.Size = new System.Drawing.Size(94, 20);
            this.umeDATEZV.TabIndex = 155;
            this.umeDATEZV.Text = "..";
            // 
            // uteNAKAZZV
            // 
            this.uteNAKAZZV.Location = new System.Drawing.Point(185, 266);
            this.uteNAKAZZV.MaxLength = 20;
            this.uteNAKAZZV.Name = "uteNAKAZZV";
            this.uteNAKAZZV.Size = new System.Drawing.Size(200, 21);
            this.uteNAKAZZV.TabIndex = 153;
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.Location = new System.Drawing.Point(22, 266);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(159, 30);
            this.ultraLabel9.TabIndex = 154;
            this.ultraLabel9.Text = "Наказ про припинення:";
            // 
            // umeDATEPR
            // 
            this.umeDATEPR.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Date;
            this.umeDATEPR.InputMask = "{date}";
            this.umeDATEPR.Location = new System.Drawing.Point(418, 241);
            this.umeDATEPR.Name = "umeDATEPR";
            this.umeDATEPR.NonAutoSizeHeight = 20;
            this.umeDATEPR.Size = new System.Drawing.Size(94, 20);
            this.umeDATEPR.TabIndex = 152;
            this.umeDATEPR.Text = "..";
            // 
            // uteNAKAZPR
            // 
            this.uteNAKAZPR.Location = new System.Drawing.Point(185, 240);
            this.uteNAKAZPR.MaxLength = 20;
            this.uteNAKAZPR.Name = "uteNAKAZPR";
            this.uteNAKAZPR.Size = new System.Drawing.Size(200, 21);
            this.uteNAKAZPR.TabIndex = 150;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(22, 244);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(158, 26);
            this.ultraLabel8.TabIndex = 151;
            this.ultraLabel8.Text = "Наказ про прийняття:";
            // 
            // utProf3
            // 
            this.utProf3.Location = new System.Drawing.Point(317, 400);
            this.utProf3.MaxLength = 100;
            this.utProf3.Name = "utProf3";
            this.utProf3.ReadOnly = true;
            this.utProf3.Size = new System.Drawing.Size(195, 21);
            this.utProf3.TabIndex = 149;
            // 
            // utProf2
            // 
            this.utProf2.Location = new System.Drawing.Point(251, 400);
            this.utProf2.MaxLength = 100;
            this.utProf2.Name = "utProf2";
            this.utProf2.ReadOnly = true;
            this.utProf2.Size = new System.Drawing.Size(60, 21);
            this.utProf2.TabIndex = 148;
            // 
            // utProf1
            // 
            this.utProf1.Location = new System.Drawing.Point(185, 400);
            this.utProf1.MaxLength = 100;
            this.utProf1.Name = "utProf1";
            this.utProf1.ReadOnly = true;
            this.utProf1.Size = new System.Drawing.Size(60, 21);
            this.utProf1.TabIndex = 147;
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(22, 404);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(112, 23);
            this.ultraLabel7.TabIndex = 146;
            this.ultraLabel7.Text = "Професія:";
            // 
            // uteTn
            // 
            editorButton3.Key = "show";
            editorButton3.Text = "...";
            editorButton4.Key = "del";
            editorButton4.Text = "X";
            this.uteTn.ButtonsRight.Add(editorButton3);
            this.uteTn.ButtonsRight.Add(editorButton4);
            this.uteTn.Location = new System.Drawing.Point(185, 15);
            this.uteTn.Name = "uteTn";
            this.uteTn.PromptChar = ' ';
            this.uteTn.Size = new System.Drawing.Size(200, 21);
            this.uteTn.TabIndex = 3;
            // 
            // uteProfyNum
            // 
            this.uteProfyNum.Location = new System.Drawing.Point(185, 582);
            this.uteProfyNum.MaxLength = 100;
            this.uteProfyNum.Name = "uteProfyNum";
            this.uteProfyNum.ReadOnly = true;
            this.uteProfyNum.Size = new System.Drawing.Size(80, 21);
            this.uteProfyNum.TabIndex = 143;
            // 
            // uteProfyName
            // 
            editorButton5.Key = "show";
            editorButton5.Text = "...";
            editorButton6.Key = "del";
            editorButton6.Text = " X ";
            this.uteProfyName.ButtonsRight.Add(editorButton5);
            this.uteProfyName.ButtonsRight.Add(editorButton6);
            this.uteProfyName.Location = new System.Drawing.Point(271, 582);
            this.uteProfyName.Name = "uteProfyName";
            this.uteProfyName.ReadOnly = true;
            this.uteProfyName.Size = new System.Drawing.Size(241, 21);
            this.uteProfyName.TabIndex = 144;
            // 
            // ulFrofy
            // 
            this.ulFrofy.Location = new System.Drawing.Point(22, 583);
            this.ulFrofy.Name = "ulFrofy";
            this.ulFrofy.Size = new System.Drawing.Size(159, 27);
            this.ulFrofy.TabIndex = 145;
            this.ulFrofy.Text = "Професійна майстерність:";
            // 
            // uteDiffNum
            // 
            this.uteDiffNum.Location = new System.Drawing.Point(185, 608);
            this.uteDiffNum.MaxLength = 100;
            this.uteDiffNum.Name = "uteDiffNum";
            this.uteDiffNum.ReadOnly = true;
            this.uteDiffNum.Size = new System.Drawing.Size(80, 21);
            this.uteDiffNum.TabIndex = 140;
            // 
            // uteDiffName
            // 
            editorButton7.Key = "show";
            editorButton7.Text = "...";
            editorButton8.Key = "del";
            editorButton8.Text = " X ";
            this.uteDiffName.ButtonsRight.Add(editorButton7);
            this.uteDiffName.ButtonsRight.Add(editorButton8);
            this.uteDiffName.Location = new System.Drawing.Point(271, 608);
            this.uteDiffName.Name = "uteDiffName";
            this.uteDiffName.ReadOnly = true;
            this.uteDiffName.Size = new System.Drawing.Size(241, 21);
            this.uteDiffName.TabIndex = 141;
            // 
            // ulHardWrk
            // 
            this.ulHardWrk.Location = new System.Drawing.Point(22, 611);
            this.ulHardWrk.Name = "ulHardWrk";
            this.ulHardWrk.Size = new System.Drawing.Size(159, 27);
            this.ulHardWrk.TabIndex = 142;
            this.ulHardWrk.Text = "Шкідливі умови праці:";
            // 
            // uteQualifNum
            // 
            this.uteQualifNum.Location = new System.Drawing.Point(185, 556);
            this.uteQualifNum.MaxLength = 100;
            this.uteQualifNum.Name = "uteQualifNum";
            this.uteQualifNum.ReadOnly = true;
            this.uteQualifNum.Size = new System.Drawing.Size(80, 21);
            this.uteQualifNum.TabIndex = 137;
            // 
            // uteQualifName
            // 
            editorButton9.Key = "show";
            editorButton9.Text = "...";
            editorButton10.Key = "del";
            editorButton10.Text = " X ";
            this.uteQualifName.ButtonsRight.Add(editorButton9);
            this.uteQualifName.ButtonsRight.Add(editorButton10);
            this.uteQualifName.Location = new System.Drawing.Point(271, 556);
            this.uteQualifName.Name = "uteQualifName";
            this.uteQualifName.ReadOnly = true;
            this.uteQualifName.Size = new System.Drawing.Size(241, 21);
            this.uteQualifName.TabIndex = 138;
            // 
            // ulCvalif
            // 
            this.ulCvalif.Location = new System.Drawing.Point(22, 561);
            this.ulCvalif.Name = "ulCvalif";
            this.ulCvalif.Size = new System.Drawing.Size(142, 23);
            this.ulCvalif.TabIndex = 139;
            this.ulCvalif.Text = "Кваліфікація:";
            // 
            // uteTitle
            // 
            this.uteTitle.Location = new System.Drawing.Point(185, 530);
            this.uteTitle.MaxLength = 100;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
