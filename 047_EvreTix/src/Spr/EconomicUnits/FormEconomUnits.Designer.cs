namespace EvreTix.Spr.EconomicUnits
{
    partial class FormEconomUnits
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton13 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton14 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton17 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton18 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Поле заповнюється автоматично після вибору КАТОТТГ", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton15 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton16 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton11 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton12 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton19 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton21 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton22 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton25 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton26 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton35 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton36 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton39 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton40 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton37 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton38 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton41 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton42 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton43 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton44 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEconomUnits));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utxTypeName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.utxTypeCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.utxRegNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxIdentifierName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxIdentifierObject = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxIdentifier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.utxtKONTRORG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtKATOTTG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtStreetType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtStreet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtFullAdress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.utxtDistrictCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtCityType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtApartType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtBudW = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtBud = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtDistrict = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtKv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtKorpus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utxtzip = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.utxtRegion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uchkWarehouse = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dtEdiStop = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtEdiReg = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.dtEdiEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtEdiStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtEdiDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.txtDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.txtNameDoc = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAkcizWarehouse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.txtAkcizNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.udteDATEREGISTR = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ulDATEREGISTR = new Infragistics.Win.Misc.UltraLabel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.ulNUMREGISTR = new Infragistics.Win.Misc.UltraLabel();
            this.utxtNUMREGISTR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.udteDATEENDRENT = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ulDATEENDRENT = new Infragistics.Win.Misc.UltraLabel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.udteDATEBASEDOC = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ulDATEBASEDOC = new Infragistics.Win.Misc.UltraLabel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.ulNUMBASEDOC = new Infragistics.Win.Misc.UltraLabel();
            this.utxtNUMBASEDOC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel11 = new System.Windows.Forms.Panel();
            this.ulSNUMBASEDOC = new Infragistics.Win.Misc.UltraLabel();
            this.utxtSNUMBASEDOC = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel10 = new System.Windows.Forms.Panel();
            this.utxtLAWTYPE = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulLAWTYPE = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.umeNOTCARRIED = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ulNOTCARRIED = new Infragistics.Win.Misc.UltraLabel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.umeCARRIEDAREA = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ulCARRIEDAREA = new Infragistics.Win.Misc.UltraLabel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.ulASSESSMENT = new Infragistics.Win.Misc.UltraLabel();
            this.umeASSESSMENT = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.umeSHARERIL = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ulSHARERIL = new Infragistics.Win.Misc.UltraLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.utxtLANDTYPE = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulLANDTYPE = new Infragistics.Win.Misc.UltraLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.umeAREA_SQM = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ulAREA_SQM = new Infragistics.Win.Misc.UltraLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.umeAREA_HECT = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ulAREA_HECT = new Infragistics.Win.Misc.UltraLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.utxtREGIONID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulREGIONID = new Infragistics.Win.Misc.UltraLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.umeCADASTRENUM = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ulCADASTRENUM = new Infragistics.Win.Misc.UltraLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.utxtACRESID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulACRESID = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uchkRENT = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uchkLAND = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.umeAREA_TAX = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ulAREA_TAX = new Infragistics.Win.Misc.UltraLabel();
            this.utxtSIZEOWNER = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulSIZEOWNER = new Infragistics.Win.Misc.UltraLabel();
            this.dtDATETERMINOWNER = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ulDATETERMINOWNER = new Infragistics.Win.Misc.UltraLabel();
            this.dtDATEREGISTROWNER = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ulDATEREGISTROWNER = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.lstNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraToolTipMgr = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxTypeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxTypeCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxRegNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxIdentifierName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxIdentifierObject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxIdentifier)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKONTRORG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKATOTTG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreetType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFullAdress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrictCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtApartType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBudW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKorpus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtzip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRegion)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchkWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAkcizWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAkcizNum)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            this.panel16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteDATEREGISTR)).BeginInit();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNUMREGISTR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteDATEENDRENT)).BeginInit();
            this.panel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteDATEBASEDOC)).BeginInit();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNUMBASEDOC)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSNUMBASEDOC)).BeginInit();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLAWTYPE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            this.panel19.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLANDTYPE)).BeginInit();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtREGIONID)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtACRESID)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchkRENT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchkLAND)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSIZEOWNER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDATETERMINOWNER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDATEREGISTROWNER)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNav)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.utxTypeName);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel19);
            this.ultraTabPageControl1.Controls.Add(this.utxTypeCode);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel17);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel20);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel13);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel1);
            this.ultraTabPageControl1.Controls.Add(this.ultraLabel12);
            this.ultraTabPageControl1.Controls.Add(this.utxRegNum);
            this.ultraTabPageControl1.Controls.Add(this.utxIdentifierName);
            this.ultraTabPageControl1.Controls.Add(this.utxIdentifierObject);
            this.ultraTabPageControl1.Controls.Add(this.utxIdentifier);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(532, 575);
            // 
            // utxTypeName
            // 
            appearance53.BackColor = System.Drawing.Color.White;
            this.utxTypeName.Appearance = appearance53;
            this.utxTypeName.BackColor = System.Drawing.Color.White;
            editorButton13.Key = "show";
            editorButton13.Text = "...";
            editorButton14.Key = "del";
            editorButton14.Text = " X ";
            this.utxTypeName.ButtonsRight.Add(editorButton13);
            this.utxTypeName.ButtonsRight.Add(editorButton14);
            this.utxTypeName.Location = new System.Drawing.Point(277, 152);
            this.utxTypeName.Name = "utxTypeName";
            this.utxTypeName.ReadOnly = true;
            this.utxTypeName.Size = new System.Drawing.Size(243, 21);
            this.utxTypeName.TabIndex = 24;
            this.utxTypeName.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxTypeCode_EditorButtonClick);
            // 
            // ultraLabel19
            // 
            this.ultraLabel19.AutoSize = true;
            this.ultraLabel19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel19.Location = new System.Drawing.Point(6, 157);
            this.ultraLabel19.Name = "ultraLabel19";
            this.ultraLabel19.Size = new System.Drawing.Size(192, 14);
            this.ultraLabel19.TabIndex = 25;
            this.ultraLabel19.Text = "Тип об\'єкта оподаткування - Назва:";
            // 
            // utxTypeCode
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.utxTypeCode.Appearance = appearance1;
            this.utxTypeCode.BackColor = System.Drawing.Color.White;
            editorButton17.Key = "show";
            editorButton17.Text = "...";
            editorButton18.Key = "del";
            editorButton18.Text = " X ";
            this.utxTypeCode.ButtonsRight.Add(editorButton17);
            this.utxTypeCode.ButtonsRight.Add(editorButton18);
            this.utxTypeCode.Location = new System.Drawing.Point(277, 125);
            this.utxTypeCode.Name = "utxTypeCode";
            this.utxTypeCode.ReadOnly = true;
            this.utxTypeCode.Size = new System.Drawing.Size(243, 21);
            this.utxTypeCode.TabIndex = 24;
            this.utxTypeCode.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxTypeCode_EditorButtonClick);
            // 
            // ultraLabel17
            // 
            this.ultraLabel17.AutoSize = true;
            this.ultraLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel17.Location = new System.Drawing.Point(6, 130);
            this.ultraLabel17.Name = "ultraLabel17";
            this.ultraLabel17.Size = new System.Drawing.Size(180, 14);
            this.ultraLabel17.TabIndex = 25;
            this.ultraLabel17.Text = "Тип об\'єкта оподаткування - Код:";
            // 
            // ultraLabel20
            // 
            this.ultraLabel20.AutoSize = true;
            this.ultraLabel20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel20.Location = new System.Drawing.Point(6, 183);
            this.ultraLabel20.Name = "ultraLabel20";
            this.ultraLabel20.Size = new System.Drawing.Size(121, 14);
            this.ultraLabel20.TabIndex = 21;
            this.ultraLabel20.Text = "Реєстраційний номер:";
            // 
            // ultraLabel13
            // 
            this.ultraLabel13.AutoSize = true;
            this.ultraLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel13.Location = new System.Drawing.Point(6, 25);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel13.TabIndex = 21;
            this.ultraLabel13.Text = "Назва:";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(6, 102);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(206, 14);
            this.ultraLabel1.TabIndex = 21;
            this.ultraLabel1.Text = "Ідентифікатор об\'єкта оподаткування:";
            // 
            // ultraLabel12
            // 
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel12.Location = new System.Drawing.Point(6, 75);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(101, 14);
            this.ultraLabel12.TabIndex = 21;
            this.ultraLabel12.Text = "Ідентифікатор ГО:";
            // 
            // utxRegNum
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.utxRegNum.Appearance = appearance2;
            this.utxRegNum.BackColor = System.Drawing.Color.White;
            this.utxRegNum.Location = new System.Drawing.Point(277, 179);
            this.utxRegNum.MaxLength = 250;
            this.utxRegNum.Name = "utxRegNum";
            this.utxRegNum.Size = new System.Drawing.Size(243, 21);
            this.utxRegNum.TabIndex = 20;
            this.utxRegNum.Validating += new System.ComponentModel.CancelEventHandler(this.utxRegNum_Validating);
            // 
            // utxIdentifierName
            // 
            appearance3.BackColor = System.Drawing.Color.Cornsilk;
            this.utxIdentifierName.Appearance = appearance3;
            this.utxIdentifierName.BackColor = System.Drawing.Color.Cornsilk;
            this.utxIdentifierName.Location = new System.Drawing.Point(73, 21);
            this.utxIdentifierName.MaxLength = 100;
            this.utxIdentifierName.Name = "utxIdentifierName";
            this.utxIdentifierName.Size = new System.Drawing.Size(447, 21);
            this.utxIdentifierName.TabIndex = 20;
            this.utxIdentifierName.Validating += new System.ComponentModel.CancelEventHandler(this.utxIdentifierName_Validating);
            // 
            // utxIdentifierObject
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            this.utxIdentifierObject.Appearance = appearance5;
            this.utxIdentifierObject.BackColor = System.Drawing.Color.White;
            this.utxIdentifierObject.Location = new System.Drawing.Point(277, 98);
            this.utxIdentifierObject.MaxLength = 15;
            this.utxIdentifierObject.Name = "utxIdentifierObject";
            this.utxIdentifierObject.Size = new System.Drawing.Size(243, 21);
            this.utxIdentifierObject.TabIndex = 20;
            this.utxIdentifierObject.Validating += new System.ComponentModel.CancelEventHandler(this.utxIdentifierObject_Validating);
            // 
            // utxIdentifier
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.utxIdentifier.Appearance = appearance4;
            this.utxIdentifier.BackColor = System.Drawing.Color.White;
            this.utxIdentifier.Location = new System.Drawing.Point(277, 71);
            this.utxIdentifier.MaxLength = 20;
            this.utxIdentifier.Name = "utxIdentifier";
            this.utxIdentifier.Size = new System.Drawing.Size(243, 21);
            this.utxIdentifier.TabIndex = 20;
            this.utxIdentifier.Validating += new System.ComponentModel.CancelEventHandler(this.utxIdentifier_Validating);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.AutoScroll = true;
            this.ultraTabPageControl2.Controls.Add(this.utxtKONTRORG);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel30);
            this.ultraTabPageControl2.Controls.Add(this.utxtKATOTTG);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel29);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel10);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl2.Controls.Add(this.utxtFullAdress);
            this.ultraTabPageControl2.Controls.Add(this.ultraGroupBox4);
            this.ultraTabPageControl2.Controls.Add(this.utxtApartType);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel18);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel5);
            this.ultraTabPageControl2.Controls.Add(this.utxtBudW);
            this.ultraTabPageControl2.Controls.Add(this.utxtBud);
            this.ultraTabPageControl2.Controls.Add(this.utxtDistrict);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel16);
            this.ultraTabPageControl2.Controls.Add(this.utxtKv);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel11);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel15);
            this.ultraTabPageControl2.Controls.Add(this.utxtKorpus);
            this.ultraTabPageControl2.Controls.Add(this.utxtzip);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel14);
            this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
            this.ultraTabPageControl2.Controls.Add(this.utxtRegion);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(532, 575);
            // 
            // utxtKONTRORG
            // 
            editorButton19.Key = "show";
            editorButton19.Text = "...";
            editorButton20.Key = "del";
            editorButton20.Text = " X ";
            this.utxtKONTRORG.ButtonsRight.Add(editorButton19);
            this.utxtKONTRORG.ButtonsRight.Add(editorButton20);
            this.utxtKONTRORG.Location = new System.Drawing.Point(161, 48);
            this.utxtKONTRORG.Name = "utxtKONTRORG";
            this.utxtKONTRORG.ReadOnly = true;
            this.utxtKONTRORG.Size = new System.Drawing.Size(343, 21);
            this.utxtKONTRORG.TabIndex = 65;
            this.utxtKONTRORG.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtKONTRORG_EditorButtonClick);
            // 
            // ultraLabel30
            // 
            this.ultraLabel30.AutoSize = true;
            this.ultraLabel30.Location = new System.Drawing.Point(7, 53);
            this.ultraLabel30.Name = "ultraLabel30";
            this.ultraLabel30.Size = new System.Drawing.Size(120, 14);
            this.ultraLabel30.TabIndex = 64;
            this.ultraLabel30.Text = "Контролюючий орган:";
            // 
            // utxtKATOTTG
            // 
            editorButton21.Key = "show";
            editorButton21.Text = "...";
            editorButton22.Key = "del";
            editorButton22.Text = " X ";
            this.utxtKATOTTG.ButtonsRight.Add(editorButton21);
            this.utxtKATOTTG.ButtonsRight.Add(editorButton22);
            this.utxtKATOTTG.Location = new System.Drawing.Point(160, 21);
            this.utxtKATOTTG.Name = "utxtKATOTTG";
            this.utxtKATOTTG.ReadOnly = true;
            this.utxtKATOTTG.Size = new System.Drawing.Size(344, 21);
            this.utxtKATOTTG.TabIndex = 40;
            this.utxtKATOTTG.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtKATOTTG_EditorButtonClick);
            // 
            // ultraLabel29
            // 
            this.ultraLabel29.AutoSize = true;
            this.ultraLabel29.Location = new System.Drawing.Point(6, 26);
            this.ultraLabel29.Name = "ultraLabel29";
            this.ultraLabel29.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel29.TabIndex = 39;
            this.ultraLabel29.Text = "КАТОТТГ код:";
            // 
            // ultraLabel10
            // 
            this.ultraLabel10.AutoSize = true;
            this.ultraLabel10.Location = new System.Drawing.Point(13, 413);
            this.ultraLabel10.Name = "ultraLabel10";
            this.ultraLabel10.Size = new System.Drawing.Size(46, 14);
            this.ultraLabel10.TabIndex = 20;
            this.ultraLabel10.Text = "Адреса:";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel7);
            this.ultraGroupBox1.Controls.Add(this.utxtStreetType);
            this.ultraGroupBox1.Controls.Add(this.utxtStreet);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel9);
            this.ultraGroupBox1.Location = new System.Drawing.Point(7, 276);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(497, 77);
            this.ultraGroupBox1.TabIndex = 22;
            this.ultraGroupBox1.Text = "Вулиця";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel7.Location = new System.Drawing.Point(6, 51);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel7.TabIndex = 24;
            this.ultraLabel7.Text = "Назва:";
            // 
            // utxtStreetType
            // 
            editorButton15.Key = "show";
            editorButton15.Text = "...";
            editorButton16.Key = "del";
            editorButton16.Text = " X ";
            this.utxtStreetType.ButtonsRight.Add(editorButton15);
            this.utxtStreetType.ButtonsRight.Add(editorButton16);
            this.utxtStreetType.Location = new System.Drawing.Point(153, 17);
            this.utxtStreetType.Name = "utxtStreetType";
            this.utxtStreetType.ReadOnly = true;
            this.utxtStreetType.Size = new System.Drawing.Size(330, 21);
            this.utxtStreetType.TabIndex = 0;
            this.utxtStreetType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtStreetType_EditorButtonClick);
            // 
            // utxtStreet
            // 
            editorButton11.Key = "show";
            editorButton11.Text = "...";
            editorButton12.Key = "del";
            editorButton12.Text = " X ";
            this.utxtStreet.ButtonsRight.Add(editorButton11);
            this.utxtStreet.ButtonsRight.Add(editorButton12);
            this.utxtStreet.Location = new System.Drawing.Point(153, 47);
            this.utxtStreet.Name = "utxtStreet";
            this.utxtStreet.ReadOnly = true;
            this.utxtStreet.Size = new System.Drawing.Size(330, 21);
            this.utxtStreet.TabIndex = 1;
            this.utxtStreet.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtStreet_EditorButtonClick);
            // 
            // ultraLabel9
            // 
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel9.Location = new System.Drawing.Point(6, 24);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel9.TabIndex = 23;
            this.ultraLabel9.Text = "Тип:";
            // 
            // utxtFullAdress
            // 
            this.utxtFullAdress.Location = new System.Drawing.Point(13, 432);
            this.utxtFullAdress.MaxLength = 250;
            this.utxtFullAdress.Multiline = true;
            this.utxtFullAdress.Name = "utxtFullAdress";
            this.utxtFullAdress.Size = new System.Drawing.Size(491, 59);
            this.utxtFullAdress.TabIndex = 0;
            this.utxtFullAdress.ValueChanged += new System.EventHandler(this.ultraTextEditor4_ValueChanged);
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.utxtDistrictCity);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel6);
            this.ultraGroupBox4.Controls.Add(this.utxtCityType);
            this.ultraGroupBox4.Controls.Add(this.utxtCity);
            this.ultraGroupBox4.Controls.Add(this.ultraLabel8);
            this.ultraGroupBox4.Location = new System.Drawing.Point(6, 165);
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraGroupBox4.Size = new System.Drawing.Size(498, 105);
            this.ultraGroupBox4.TabIndex = 22;
            this.ultraGroupBox4.Text = "Населений пункт";
            // 
            // utxtDistrictCity
            // 
            appearance49.ForeColor = System.Drawing.Color.DarkGray;
            this.utxtDistrictCity.Appearance = appearance49;
            this.utxtDistrictCity.Location = new System.Drawing.Point(154, 74);
            this.utxtDistrictCity.Name = "utxtDistrictCity";
            this.utxtDistrictCity.ReadOnly = true;
            this.utxtDistrictCity.Size = new System.Drawing.Size(330, 21);
            this.utxtDistrictCity.TabIndex = 25;
            ultraToolTipInfo2.ToolTipText = "Поле заповнюється автоматично після вибору КАТОТТГ";
            this.ultraToolTipMgr.SetUltraToolTip(this.utxtDistrictCity, ultraToolTipInfo2);
            this.utxtDistrictCity.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDistrictCity_EditorButtonClick);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel2.Location = new System.Drawing.Point(6, 81);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(71, 14);
            this.ultraLabel2.TabIndex = 26;
            this.ultraLabel2.Text = "Район міста:";
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 51);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(40, 14);
            this.ultraLabel6.TabIndex = 24;
            this.ultraLabel6.Text = "Назва:";
            // 
            // utxtCityType
            // 
            appearance50.ForeColor = System.Drawing.Color.DarkGray;
            this.utxtCityType.Appearance = appearance50;
            this.utxtCityType.Location = new System.Drawing.Point(154, 17);
            this.utxtCityType.Name = "utxtCityType";
            this.utxtCityType.ReadOnly = true;
            this.utxtCityType.Size = new System.Drawing.Size(330, 21);
            this.utxtCityType.TabIndex = 0;
            this.ultraToolTipMgr.SetUltraToolTip(this.utxtCityType, ultraToolTipInfo2);
            this.utxtCityType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCityType_EditorButtonClick);
            // 
            // utxtCity
            // 
            appearance48.ForeColor = System.Drawing.Color.DarkGray;
            this.utxtCity.Appearance = appearance48;
            this.utxtCity.Location = new System.Drawing.Point(154, 47);
            this.utxtCity.Name = "utxtCity";
            this.utxtCity.ReadOnly = true;
            this.utxtCity.Size = new System.Drawing.Size(330, 21);
            this.utxtCity.TabIndex = 1;
            this.ultraToolTipMgr.SetUltraToolTip(this.utxtCity, ultraToolTipInfo2);
            this.utxtCity.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtCity_EditorButtonClick);
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel8.Location = new System.Drawing.Point(6, 24);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(27, 14);
            this.ultraLabel8.TabIndex = 23;
            this.ultraLabel8.Text = "Тип:";
            // 
            // utxtApartType
            // 
            editorButton35.Key = "show";
            editorButton35.Text = "...";
            editorButton36.Key = "del";
            editorButton36.Text = " X ";
            this.utxtApartType.ButtonsRight.Add(editorButton35);
            this.utxtApartType.ButtonsRight.Add(editorButton36);
            this.utxtApartType.Location = new System.Drawing.Point(160, 385);
            this.utxtApartType.Name = "utxtApartType";
            this.utxtApartType.ReadOnly = true;
            this.utxtApartType.Size = new System.Drawing.Size(113, 21);
            this.utxtApartType.TabIndex = 5;
            this.utxtApartType.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtApartType_EditorButtonClick);
            // 
            // ultraLabel18
            // 
            this.ultraLabel18.AutoSize = true;
            this.ultraLabel18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel18.Location = new System.Drawing.Point(13, 389);
            this.ultraLabel18.Name = "ultraLabel18";
            this.ultraLabel18.Size = new System.Drawing.Size(60, 14);
            this.ultraLabel18.TabIndex = 38;
            this.ultraLabel18.Text = "Кв. / Офіс:";
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel5.Location = new System.Drawing.Point(6, 139);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(58, 13);
            this.ultraLabel5.TabIndex = 21;
            this.ultraLabel5.Text = "Район:";
            // 
            // utxtBudW
            // 
            this.utxtBudW.Location = new System.Drawing.Point(217, 355);
            this.utxtBudW.MaxLength = 14;
            this.utxtBudW.Name = "utxtBudW";
            this.utxtBudW.Size = new System.Drawing.Size(33, 21);
            this.utxtBudW.TabIndex = 4;
            this.utxtBudW.TextChanged += new System.EventHandler(this.utxtzip_TextChanged);
            // 
            // utxtBud
            // 
            this.utxtBud.Location = new System.Drawing.Point(160, 355);
            this.utxtBud.MaxLength = 17;
            this.utxtBud.Name = "utxtBud";
            this.utxtBud.Size = new System.Drawing.Size(38, 21);
            this.utxtBud.TabIndex = 2;
            this.utxtBud.TextChanged += new System.EventHandler(this.utxtzip_TextChanged);
            // 
            // utxtDistrict
            // 
            appearance46.ForeColor = System.Drawing.Color.DarkGray;
            this.utxtDistrict.Appearance = appearance46;
            this.utxtDistrict.Location = new System.Drawing.Point(160, 133);
            this.utxtDistrict.Name = "utxtDistrict";
            this.utxtDistrict.ReadOnly = true;
            this.utxtDistrict.Size = new System.Drawing.Size(343, 21);
            this.utxtDistrict.TabIndex = 3;
            this.ultraToolTipMgr.SetUltraToolTip(this.utxtDistrict, ultraToolTipInfo2);
            this.utxtDistrict.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtDistrict_EditorButtonClick);
            this.utxtDistrict.TextChanged += new System.EventHandler(this.utxtzip_TextChanged);
            // 
            // ultraLabel16
            // 
            this.ultraLabel16.AutoSize = true;
            this.ultraLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel16.Location = new System.Drawing.Point(204, 359);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(7, 14);
            this.ultraLabel16.TabIndex = 37;
            this.ultraLabel16.Text = "/";
            // 
            // utxtKv
            // 
            this.utxtKv.Location = new System.Drawing.Point(279, 385);
            this.utxtKv.MaxLength = 25;
            this.utxtKv.Name = "utxtKv";
            this.utxtKv.Size = new System.Drawing.Size(103, 21);
            this.utxtKv.TabIndex = 6;
            this.utxtKv.TextChanged += new System.EventHandler(this.utxtzip_TextChanged);
            // 
            // ultraLabel11
            // 
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel11.Location = new System.Drawing.Point(6, 81);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(41, 14);
            this.ultraLabel11.TabIndex = 19;
            this.ultraLabel11.Text = "Індекс:";
            // 
            // ultraLabel15
            // 
            this.ultraLabel15.AutoSize = true;
            this.ultraLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel15.Location = new System.Drawing.Point(13, 359);
            this.ultraLabel15.Name = "ultraLabel15";
            this.ultraLabel15.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel15.TabIndex = 36;
            this.ultraLabel15.Text = "Будинок:";
            // 
            // utxtKorpus
            // 
            this.utxtKorpus.Location = new System.Drawing.Point(331, 354);
            this.utxtKorpus.MaxLength = 11;
            this.utxtKorpus.Name = "utxtKorpus";
            this.utxtKorpus.Size = new System.Drawing.Size(51, 21);
            this.utxtKorpus.TabIndex = 4;
            this.utxtKorpus.TextChanged += new System.EventHandler(this.utxtzip_TextChanged);
            // 
            // utxtzip
            // 
            this.utxtzip.Location = new System.Drawing.Point(160, 76);
            this.utxtzip.MaxLength = 5;
            this.utxtzip.Name = "utxtzip";
            this.utxtzip.Size = new System.Drawing.Size(343, 21);
            this.utxtzip.TabIndex = 1;
            this.utxtzip.TextChanged += new System.EventHandler(this.utxtzip_TextChanged);
            this.utxtzip.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.utxtzip_KeyPress);
            this.utxtzip.Validating += new System.ComponentModel.CancelEventHandler(this.utxtzip_Validating);
            // 
            // ultraLabel14
            // 
            this.ultraLabel14.AutoSize = true;
            this.ultraLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel14.Location = new System.Drawing.Point(256, 359);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(45, 14);
            this.ultraLabel14.TabIndex = 34;
            this.ultraLabel14.Text = "Корпус:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel4.Location = new System.Drawing.Point(6, 112);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel4.TabIndex = 18;
            this.ultraLabel4.Text = "Область:";
            // 
            // utxtRegion
            // 
            appearance55.ForeColor = System.Drawing.Color.DarkGray;
            this.utxtRegion.Appearance = appearance55;
            this.utxtRegion.Location = new System.Drawing.Point(160, 106);
            this.utxtRegion.Name = "utxtRegion";
            this.utxtRegion.ReadOnly = true;
            this.utxtRegion.Size = new System.Drawing.Size(343, 21);
            this.utxtRegion.TabIndex = 2;
            this.ultraToolTipMgr.SetUltraToolTip(this.utxtRegion, ultraToolTipInfo2);
            this.utxtRegion.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextEditor1_EditorButtonClick);
            this.utxtRegion.TextChanged += new System.EventHandler(this.utxtzip_TextChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.AutoScroll = true;
            this.ultraTabPageControl3.Controls.Add(this.uchkWarehouse);
            this.ultraTabPageControl3.Controls.Add(this.dtEdiStop);
            this.ultraTabPageControl3.Controls.Add(this.dtEdiReg);
            this.ultraTabPageControl3.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl3.Controls.Add(this.txtAkcizWarehouse);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel28);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel21);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel27);
            this.ultraTabPageControl3.Controls.Add(this.ultraLabel3);
            this.ultraTabPageControl3.Controls.Add(this.txtAkcizNum);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(532, 575);
            // 
            // uchkWarehouse
            // 
            this.uchkWarehouse.Location = new System.Drawing.Point(6, 23);
            this.uchkWarehouse.Name = "uchkWarehouse";
            this.uchkWarehouse.Size = new System.Drawing.Size(283, 20);
            this.uchkWarehouse.TabIndex = 30;
            this.uchkWarehouse.Text = "Акцизний склад";
            this.uchkWarehouse.CheckedChanged += new System.EventHandler(this.uchkWarehouse_CheckedChanged);
            // 
            // dtEdiStop
            // 
            this.dtEdiStop.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtEdiStop.Location = new System.Drawing.Point(282, 336);
            this.dtEdiStop.Name = "dtEdiStop";
            this.dtEdiStop.Size = new System.Drawing.Size(226, 21);
            this.dtEdiStop.TabIndex = 29;
            this.dtEdiStop.Value = null;
            // 
            // dtEdiReg
            // 
            this.dtEdiReg.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtEdiReg.Location = new System.Drawing.Point(282, 309);
            this.dtEdiReg.Name = "dtEdiReg";
            this.dtEdiReg.Size = new System.Drawing.Size(226, 21);
            this.dtEdiReg.TabIndex = 29;
            this.dtEdiReg.Value = null;
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.dtEdiEnd);
            this.ultraGroupBox2.Controls.Add(this.dtEdiStart);
            this.ultraGroupBox2.Controls.Add(this.dtEdiDate);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel26);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel25);
            this.ultraGroupBox2.Controls.Add(this.txtDocNum);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel24);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel23);
            this.ultraGroupBox2.Controls.Add(this.txtNameDoc);
            this.ultraGroupBox2.Controls.Add(this.ultraLabel22);
            this.ultraGroupBox2.Location = new System.Drawing.Point(6, 136);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(508, 167);
            this.ultraGroupBox2.TabIndex = 28;
            this.ultraGroupBox2.Text = "Документ, що підтверджує право власності або користування:";
            // 
            // dtEdiEnd
            // 
            this.dtEdiEnd.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtEdiEnd.Location = new System.Drawing.Point(276, 131);
            this.dtEdiEnd.Name = "dtEdiEnd";
            this.dtEdiEnd.Size = new System.Drawing.Size(226, 21);
            this.dtEdiEnd.TabIndex = 29;
            this.dtEdiEnd.Value = null;
            // 
            // dtEdiStart
            // 
            this.dtEdiStart.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtEdiStart.Location = new System.Drawing.Point(276, 104);
            this.dtEdiStart.Name = "dtEdiStart";
            this.dtEdiStart.Size = new System.Drawing.Size(226, 21);
            this.dtEdiStart.TabIndex = 29;
            this.dtEdiStart.Value = null;
            // 
            // dtEdiDate
            // 
            this.dtEdiDate.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtEdiDate.Location = new System.Drawing.Point(276, 50);
            this.dtEdiDate.Name = "dtEdiDate";
            this.dtEdiDate.Size = new System.Drawing.Size(226, 21);
            this.dtEdiDate.TabIndex = 29;
            this.dtEdiDate.Value = null;
            // 
            // ultraLabel26
            // 
            this.ultraLabel26.AutoSize = true;
            this.ultraLabel26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel26.Location = new System.Drawing.Point(6, 138);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel26.TabIndex = 23;
            this.ultraLabel26.Text = "Закінчення дії";
            // 
            // ultraLabel25
            // 
            this.ultraLabel25.AutoSize = true;
            this.ultraLabel25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel25.Location = new System.Drawing.Point(6, 111);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel25.TabIndex = 23;
            this.ultraLabel25.Text = "Початок дії";
            // 
            // txtDocNum
            // 
            appearance51.BackColor = System.Drawing.Color.White;
            this.txtDocNum.Appearance = appearance51;
            this.txtDocNum.BackColor = System.Drawing.Color.White;
            this.txtDocNum.Location = new System.Drawing.Point(276, 77);
            this.txtDocNum.MaxLength = 50;
            this.txtDocNum.Name = "txtDocNum";
            this.txtDocNum.Size = new System.Drawing.Size(226, 21);
            this.txtDocNum.TabIndex = 22;
            // 
            // ultraLabel24
            // 
            this.ultraLabel24.AutoSize = true;
            this.ultraLabel24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel24.Location = new System.Drawing.Point(6, 84);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(39, 14);
            this.ultraLabel24.TabIndex = 23;
            this.ultraLabel24.Text = "Номер";
            // 
            // ultraLabel23
            // 
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel23.Location = new System.Drawing.Point(6, 57);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(31, 14);
            this.ultraLabel23.TabIndex = 23;
            this.ultraLabel23.Text = "Дата";
            // 
            // txtNameDoc
            // 
            appearance52.BackColor = System.Drawing.Color.White;
            this.txtNameDoc.Appearance = appearance52;
            this.txtNameDoc.BackColor = System.Drawing.Color.White;
            this.txtNameDoc.Location = new System.Drawing.Point(276, 23);
            this.txtNameDoc.MaxLength = 250;
            this.txtNameDoc.Name = "txtNameDoc";
            this.txtNameDoc.Size = new System.Drawing.Size(226, 21);
            this.txtNameDoc.TabIndex = 22;
            // 
            // ultraLabel22
            // 
            this.ultraLabel22.AutoSize = true;
            this.ultraLabel22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel22.Location = new System.Drawing.Point(6, 30);
            this.ultraLabel22.Name = "ultraLabel22";
            this.ultraLabel22.Size = new System.Drawing.Size(37, 14);
            this.ultraLabel22.TabIndex = 23;
            this.ultraLabel22.Text = "Назва";
            // 
            // txtAkcizWarehouse
            // 
            editorButton37.Key = "show";
            editorButton37.Text = "...";
            editorButton38.Key = "del";
            editorButton38.Text = " X ";
            this.txtAkcizWarehouse.ButtonsRight.Add(editorButton37);
            this.txtAkcizWarehouse.ButtonsRight.Add(editorButton38);
            this.txtAkcizWarehouse.Location = new System.Drawing.Point(288, 84);
            this.txtAkcizWarehouse.Name = "txtAkcizWarehouse";
            this.txtAkcizWarehouse.ReadOnly = true;
            this.txtAkcizWarehouse.Size = new System.Drawing.Size(232, 21);
            this.txtAkcizWarehouse.TabIndex = 26;
            this.txtAkcizWarehouse.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.txtAkcizWarehouse_EditorButtonClick);
            // 
            // ultraLabel28
            // 
            this.ultraLabel28.AutoSize = true;
            this.ultraLabel28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel28.Location = new System.Drawing.Point(6, 340);
            this.ultraLabel28.Name = "ultraLabel28";
            this.ultraLabel28.Size = new System.Drawing.Size(101, 14);
            this.ultraLabel28.TabIndex = 23;
            this.ultraLabel28.Text = "Дата анулювання:";
            // 
            // ultraLabel21
            // 
            this.ultraLabel21.AutoSize = true;
            this.ultraLabel21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel21.Location = new System.Drawing.Point(6, 89);
            this.ultraLabel21.Name = "ultraLabel21";
            this.ultraLabel21.Size = new System.Drawing.Size(142, 14);
            this.ultraLabel21.TabIndex = 27;
            this.ultraLabel21.Text = "Ознака акцизного складу:";
            // 
            // ultraLabel27
            // 
            this.ultraLabel27.AutoSize = true;
            this.ultraLabel27.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel27.Location = new System.Drawing.Point(6, 313);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(90, 14);
            this.ultraLabel27.TabIndex = 23;
            this.ultraLabel27.Text = "Дата реєстрації:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel3.Location = new System.Drawing.Point(6, 61);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(211, 14);
            this.ultraLabel3.TabIndex = 23;
            this.ultraLabel3.Text = "Уніфікований номер акцизного складу:";
            // 
            // txtAkcizNum
            // 
            appearance56.BackColor = System.Drawing.Color.White;
            this.txtAkcizNum.Appearance = appearance56;
            this.txtAkcizNum.BackColor = System.Drawing.Color.White;
            this.txtAkcizNum.Location = new System.Drawing.Point(288, 57);
            this.txtAkcizNum.MaxLength = 20;
            this.txtAkcizNum.Name = "txtAkcizNum";
            this.txtAkcizNum.Size = new System.Drawing.Size(232, 21);
            this.txtAkcizNum.TabIndex = 22;
            this.txtAkcizNum.Validating += new System.ComponentModel.CancelEventHandler(this.txtAkcizNum_Validating);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.AutoScroll = true;
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox5);
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox3);
            this.ultraTabPageControl4.Controls.Add(this.ultraGroupBox6);
            this.ultraTabPageControl4.Controls.Add(this.panel2);
            this.ultraTabPageControl4.Controls.Add(this.panel1);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Padding = new System.Windows.Forms.Padding(3);
            this.ultraTabPageControl4.Size = new System.Drawing.Size(532, 575);
            // 
            // ultraGroupBox5
            // 
            appearance57.ForeColor = System.Drawing.Color.Black;
            this.ultraGroupBox5.Appearance = appearance57;
            this.ultraGroupBox5.ContentPadding.Left = 3;
            this.ultraGroupBox5.ContentPadding.Top = 3;
            this.ultraGroupBox5.Controls.Add(this.panel16);
            this.ultraGroupBox5.Controls.Add(this.panel15);
            this.ultraGroupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox5.Location = new System.Drawing.Point(3, 484);
            this.ultraGroupBox5.Name = "ultraGroupBox5";
            this.ultraGroupBox5.Size = new System.Drawing.Size(526, 79);
            this.ultraGroupBox5.TabIndex = 6;
            this.ultraGroupBox5.Text = "Державна реєстрація:";
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.udteDATEREGISTR);
            this.panel16.Controls.Add(this.ulDATEREGISTR);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Location = new System.Drawing.Point(6, 45);
            this.panel16.Name = "panel16";
            this.panel16.Padding = new System.Windows.Forms.Padding(3);
            this.panel16.Size = new System.Drawing.Size(517, 26);
            this.panel16.TabIndex = 5;
            // 
            // udteDATEREGISTR
            // 
            this.udteDATEREGISTR.CausesValidation = false;
            this.udteDATEREGISTR.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udteDATEREGISTR.Dock = System.Windows.Forms.DockStyle.Right;
            this.udteDATEREGISTR.Location = new System.Drawing.Point(302, 3);
            this.udteDATEREGISTR.Name = "udteDATEREGISTR";
            this.udteDATEREGISTR.Size = new System.Drawing.Size(212, 21);
            this.udteDATEREGISTR.TabIndex = 30;
            this.udteDATEREGISTR.Value = null;
            this.udteDATEREGISTR.ValueChanged += new System.EventHandler(this.udteDATEREGISTR_ValueChanged);
            // 
            // ulDATEREGISTR
            // 
            this.ulDATEREGISTR.AutoSize = true;
            this.ulDATEREGISTR.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulDATEREGISTR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulDATEREGISTR.Location = new System.Drawing.Point(3, 3);
            this.ulDATEREGISTR.Name = "ulDATEREGISTR";
            this.ulDATEREGISTR.Size = new System.Drawing.Size(31, 20);
            this.ulDATEREGISTR.TabIndex = 27;
            this.ulDATEREGISTR.Text = "Дата";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.ulNUMREGISTR);
            this.panel15.Controls.Add(this.utxtNUMREGISTR);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(6, 19);
            this.panel15.Name = "panel15";
            this.panel15.Padding = new System.Windows.Forms.Padding(3);
            this.panel15.Size = new System.Drawing.Size(517, 26);
            this.panel15.TabIndex = 4;
            // 
            // ulNUMREGISTR
            // 
            this.ulNUMREGISTR.AutoSize = true;
            this.ulNUMREGISTR.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulNUMREGISTR.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulNUMREGISTR.Location = new System.Drawing.Point(3, 3);
            this.ulNUMREGISTR.Name = "ulNUMREGISTR";
            this.ulNUMREGISTR.Size = new System.Drawing.Size(39, 20);
            this.ulNUMREGISTR.TabIndex = 27;
            this.ulNUMREGISTR.Text = "Номер";
            // 
            // utxtNUMREGISTR
            // 
            appearance58.BackColor = System.Drawing.Color.White;
            this.utxtNUMREGISTR.Appearance = appearance58;
            this.utxtNUMREGISTR.BackColor = System.Drawing.Color.White;
            this.utxtNUMREGISTR.Dock = System.Windows.Forms.DockStyle.Right;
            this.utxtNUMREGISTR.Location = new System.Drawing.Point(302, 3);
            this.utxtNUMREGISTR.MaxLength = 100;
            this.utxtNUMREGISTR.Name = "utxtNUMREGISTR";
            this.utxtNUMREGISTR.Size = new System.Drawing.Size(212, 21);
            this.utxtNUMREGISTR.TabIndex = 26;
            // 
            // ultraGroupBox3
            // 
            appearance59.ForeColor = System.Drawing.Color.Black;
            this.ultraGroupBox3.Appearance = appearance59;
            this.ultraGroupBox3.ContentPadding.Left = 3;
            this.ultraGroupBox3.ContentPadding.Top = 3;
            this.ultraGroupBox3.Controls.Add(this.panel14);
            this.ultraGroupBox3.Controls.Add(this.panel13);
            this.ultraGroupBox3.Controls.Add(this.panel12);
            this.ultraGroupBox3.Controls.Add(this.panel11);
            this.ultraGroupBox3.Controls.Add(this.panel10);
            this.ultraGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox3.Location = new System.Drawing.Point(3, 333);
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox3.Size = new System.Drawing.Size(526, 151);
            this.ultraGroupBox3.TabIndex = 5;
            this.ultraGroupBox3.Text = "Документ на право власності/користування:";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.udteDATEENDRENT);
            this.panel14.Controls.Add(this.ulDATEENDRENT);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(6, 123);
            this.panel14.Name = "panel14";
            this.panel14.Padding = new System.Windows.Forms.Padding(3);
            this.panel14.Size = new System.Drawing.Size(517, 26);
            this.panel14.TabIndex = 7;
            // 
            // udteDATEENDRENT
            // 
            this.udteDATEENDRENT.CausesValidation = false;
            this.udteDATEENDRENT.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udteDATEENDRENT.Dock = System.Windows.Forms.DockStyle.Right;
            this.udteDATEENDRENT.Location = new System.Drawing.Point(302, 3);
            this.udteDATEENDRENT.Name = "udteDATEENDRENT";
            this.udteDATEENDRENT.Size = new System.Drawing.Size(212, 21);
            this.udteDATEENDRENT.TabIndex = 31;
            this.udteDATEENDRENT.Value = null;
            this.udteDATEENDRENT.ValueChanged += new System.EventHandler(this.udteDATEENDRENT_ValueChanged);
            // 
            // ulDATEENDRENT
            // 
            this.ulDATEENDRENT.AutoSize = true;
            this.ulDATEENDRENT.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulDATEENDRENT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulDATEENDRENT.Location = new System.Drawing.Point(3, 3);
            this.ulDATEENDRENT.Name = "ulDATEENDRENT";
            this.ulDATEENDRENT.Size = new System.Drawing.Size(242, 20);
            this.ulDATEENDRENT.TabIndex = 27;
            this.ulDATEENDRENT.Text = "Дата закінчення терміну дії договору оренди";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.udteDATEBASEDOC);
            this.panel13.Controls.Add(this.ulDATEBASEDOC);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(6, 97);
            this.panel13.Name = "panel13";
            this.panel13.Padding = new System.Windows.Forms.Padding(3);
            this.panel13.Size = new System.Drawing.Size(517, 26);
            this.panel13.TabIndex = 6;
            // 
            // udteDATEBASEDOC
            // 
            this.udteDATEBASEDOC.CausesValidation = false;
            this.udteDATEBASEDOC.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.udteDATEBASEDOC.Dock = System.Windows.Forms.DockStyle.Right;
            this.udteDATEBASEDOC.Location = new System.Drawing.Point(302, 3);
            this.udteDATEBASEDOC.Name = "udteDATEBASEDOC";
            this.udteDATEBASEDOC.Size = new System.Drawing.Size(212, 21);
            this.udteDATEBASEDOC.TabIndex = 31;
            this.udteDATEBASEDOC.Value = null;
            this.udteDATEBASEDOC.ValueChanged += new System.EventHandler(this.udteDATEBASEDOC_ValueChanged);
            // 
            // ulDATEBASEDOC
            // 
            this.ulDATEBASEDOC.AutoSize = true;
            this.ulDATEBASEDOC.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulDATEBASEDOC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulDATEBASEDOC.Location = new System.Drawing.Point(3, 3);
            this.ulDATEBASEDOC.Name = "ulDATEBASEDOC";
            this.ulDATEBASEDOC.Size = new System.Drawing.Size(31, 20);
            this.ulDATEBASEDOC.TabIndex = 27;
            this.ulDATEBASEDOC.Text = "Дата";
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.ulNUMBASEDOC);
            this.panel12.Controls.Add(this.utxtNUMBASEDOC);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(6, 71);
            this.panel12.Name = "panel12";
            this.panel12.Padding = new System.Windows.Forms.Padding(3);
            this.panel12.Size = new System.Drawing.Size(517, 26);
            this.panel12.TabIndex = 5;
            // 
            // ulNUMBASEDOC
            // 
            this.ulNUMBASEDOC.AutoSize = true;
            this.ulNUMBASEDOC.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulNUMBASEDOC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulNUMBASEDOC.Location = new System.Drawing.Point(3, 3);
            this.ulNUMBASEDOC.Name = "ulNUMBASEDOC";
            this.ulNUMBASEDOC.Size = new System.Drawing.Size(39, 20);
            this.ulNUMBASEDOC.TabIndex = 27;
            this.ulNUMBASEDOC.Text = "Номер";
            // 
            // utxtNUMBASEDOC
            // 
            appearance60.BackColor = System.Drawing.Color.White;
            this.utxtNUMBASEDOC.Appearance = appearance60;
            this.utxtNUMBASEDOC.BackColor = System.Drawing.Color.White;
            this.utxtNUMBASEDOC.Dock = System.Windows.Forms.DockStyle.Right;
            this.utxtNUMBASEDOC.Location = new System.Drawing.Point(302, 3);
            this.utxtNUMBASEDOC.MaxLength = 100;
            this.utxtNUMBASEDOC.Name = "utxtNUMBASEDOC";
            this.utxtNUMBASEDOC.Size = new System.Drawing.Size(212, 21);
            this.utxtNUMBASEDOC.TabIndex = 26;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.ulSNUMBASEDOC);
            this.panel11.Controls.Add(this.utxtSNUMBASEDOC);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(6, 45);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new System.Windows.Forms.Padding(3);
            this.panel11.Size = new System.Drawing.Size(517, 26);
            this.panel11.TabIndex = 4;
            // 
            // ulSNUMBASEDOC
            // 
            this.ulSNUMBASEDOC.AutoSize = true;
            this.ulSNUMBASEDOC.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulSNUMBASEDOC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulSNUMBASEDOC.Location = new System.Drawing.Point(3, 3);
            this.ulSNUMBASEDOC.Name = "ulSNUMBASEDOC";
            this.ulSNUMBASEDOC.Size = new System.Drawing.Size(84, 20);
            this.ulSNUMBASEDOC.TabIndex = 27;
            this.ulSNUMBASEDOC.Text = "Серія та номер";
            // 
            // utxtSNUMBASEDOC
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            this.utxtSNUMBASEDOC.Appearance = appearance61;
            this.utxtSNUMBASEDOC.BackColor = System.Drawing.Color.White;
            this.utxtSNUMBASEDOC.Dock = System.Windows.Forms.DockStyle.Right;
            this.utxtSNUMBASEDOC.Location = new System.Drawing.Point(302, 3);
            this.utxtSNUMBASEDOC.MaxLength = 100;
            this.utxtSNUMBASEDOC.Name = "utxtSNUMBASEDOC";
            this.utxtSNUMBASEDOC.Size = new System.Drawing.Size(212, 21);
            this.utxtSNUMBASEDOC.TabIndex = 26;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.utxtLAWTYPE);
            this.panel10.Controls.Add(this.ulLAWTYPE);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(6, 19);
            this.panel10.Name = "panel10";
            this.panel10.Padding = new System.Windows.Forms.Padding(3);
            this.panel10.Size = new System.Drawing.Size(517, 26);
            this.panel10.TabIndex = 3;
            // 
            // utxtLAWTYPE
            // 
            this.utxtLAWTYPE.CausesValidation = false;
            this.utxtLAWTYPE.Dock = System.Windows.Forms.DockStyle.Right;
            editorButton25.Key = "show";
            editorButton25.Text = "...";
            editorButton26.Key = "del";
            editorButton26.Text = " X ";
            this.utxtLAWTYPE.ButtonsRight.Add(editorButton25);
            this.utxtLAWTYPE.ButtonsRight.Add(editorButton26);
            this.utxtLAWTYPE.Location = new System.Drawing.Point(302, 3);
            this.utxtLAWTYPE.Name = "utxtLAWTYPE";
            this.utxtLAWTYPE.ReadOnly = true;
            this.utxtLAWTYPE.Size = new System.Drawing.Size(212, 21);
            this.utxtLAWTYPE.TabIndex = 44;
            this.utxtLAWTYPE.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtLAWTYPE_EditorButtonClick);
            // 
            // ulLAWTYPE
            // 
            this.ulLAWTYPE.AutoSize = true;
            this.ulLAWTYPE.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulLAWTYPE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulLAWTYPE.Location = new System.Drawing.Point(3, 3);
            this.ulLAWTYPE.Name = "ulLAWTYPE";
            this.ulLAWTYPE.Size = new System.Drawing.Size(59, 20);
            this.ulLAWTYPE.TabIndex = 27;
            this.ulLAWTYPE.Text = "Вид права";
            // 
            // ultraGroupBox6
            // 
            appearance74.ForeColor = System.Drawing.Color.Black;
            this.ultraGroupBox6.Appearance = appearance74;
            this.ultraGroupBox6.ContentPadding.Left = 3;
            this.ultraGroupBox6.ContentPadding.Top = 3;
            this.ultraGroupBox6.Controls.Add(this.panel19);
            this.ultraGroupBox6.Controls.Add(this.panel17);
            this.ultraGroupBox6.Controls.Add(this.panel18);
            this.ultraGroupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBox6.Location = new System.Drawing.Point(3, 228);
            this.ultraGroupBox6.Name = "ultraGroupBox6";
            this.ultraGroupBox6.Size = new System.Drawing.Size(526, 105);
            this.ultraGroupBox6.TabIndex = 4;
            this.ultraGroupBox6.Text = "Нормативна грошова оцінка, грн:";
            // 
            // panel19
            // 
            this.panel19.Controls.Add(this.umeNOTCARRIED);
            this.panel19.Controls.Add(this.ulNOTCARRIED);
            this.panel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel19.Location = new System.Drawing.Point(6, 71);
            this.panel19.Name = "panel19";
            this.panel19.Padding = new System.Windows.Forms.Padding(3);
            this.panel19.Size = new System.Drawing.Size(517, 25);
            this.panel19.TabIndex = 6;
            // 
            // umeNOTCARRIED
            // 
            appearance82.TextHAlignAsString = "Right";
            this.umeNOTCARRIED.Appearance = appearance82;
            this.umeNOTCARRIED.CausesValidation = false;
            this.umeNOTCARRIED.Dock = System.Windows.Forms.DockStyle.Right;
            this.umeNOTCARRIED.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeNOTCARRIED.InputMask = "{double:13.2}";
            this.umeNOTCARRIED.Location = new System.Drawing.Point(302, 3);
            this.umeNOTCARRIED.Name = "umeNOTCARRIED";
            this.umeNOTCARRIED.NonAutoSizeHeight = 20;
            this.umeNOTCARRIED.NullText = "";
            this.umeNOTCARRIED.PromptChar = ' ';
            this.umeNOTCARRIED.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeNOTCARRIED.Size = new System.Drawing.Size(212, 20);
            this.umeNOTCARRIED.TabIndex = 31;
            this.umeNOTCARRIED.ValueChanged += new System.EventHandler(this.umeNOTCARRIED_ValueChanged);
            // 
            // ulNOTCARRIED
            // 
            this.ulNOTCARRIED.AutoSize = true;
            this.ulNOTCARRIED.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulNOTCARRIED.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulNOTCARRIED.Location = new System.Drawing.Point(3, 3);
            this.ulNOTCARRIED.Name = "ulNOTCARRIED";
            this.ulNOTCARRIED.Size = new System.Drawing.Size(175, 19);
            this.ulNOTCARRIED.TabIndex = 27;
            this.ulNOTCARRIED.Text = "не проведена за одиницю площі";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.umeCARRIEDAREA);
            this.panel17.Controls.Add(this.ulCARRIEDAREA);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel17.Location = new System.Drawing.Point(6, 45);
            this.panel17.Name = "panel17";
            this.panel17.Padding = new System.Windows.Forms.Padding(3);
            this.panel17.Size = new System.Drawing.Size(517, 26);
            this.panel17.TabIndex = 5;
            // 
            // umeCARRIEDAREA
            // 
            appearance73.TextHAlignAsString = "Right";
            this.umeCARRIEDAREA.Appearance = appearance73;
            this.umeCARRIEDAREA.CausesValidation = false;
            this.umeCARRIEDAREA.Dock = System.Windows.Forms.DockStyle.Right;
            this.umeCARRIEDAREA.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeCARRIEDAREA.InputMask = "{double:13.2}";
            this.umeCARRIEDAREA.Location = new System.Drawing.Point(302, 3);
            this.umeCARRIEDAREA.Name = "umeCARRIEDAREA";
            this.umeCARRIEDAREA.NonAutoSizeHeight = 20;
            this.umeCARRIEDAREA.NullText = "";
            this.umeCARRIEDAREA.PromptChar = ' ';
            this.umeCARRIEDAREA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeCARRIEDAREA.Size = new System.Drawing.Size(212, 20);
            this.umeCARRIEDAREA.TabIndex = 31;
            this.umeCARRIEDAREA.ValueChanged += new System.EventHandler(this.umeCARRIEDAREA_ValueChanged);
            // 
            // ulCARRIEDAREA
            // 
            this.ulCARRIEDAREA.AutoSize = true;
            this.ulCARRIEDAREA.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulCARRIEDAREA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulCARRIEDAREA.Location = new System.Drawing.Point(3, 3);
            this.ulCARRIEDAREA.Name = "ulCARRIEDAREA";
            this.ulCARRIEDAREA.Size = new System.Drawing.Size(156, 20);
            this.ulCARRIEDAREA.TabIndex = 27;
            this.ulCARRIEDAREA.Text = "проведена за площу ділянки";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.ulASSESSMENT);
            this.panel18.Controls.Add(this.umeASSESSMENT);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel18.Location = new System.Drawing.Point(6, 19);
            this.panel18.Name = "panel18";
            this.panel18.Padding = new System.Windows.Forms.Padding(3);
            this.panel18.Size = new System.Drawing.Size(517, 26);
            this.panel18.TabIndex = 4;
            // 
            // ulASSESSMENT
            // 
            this.ulASSESSMENT.AutoSize = true;
            this.ulASSESSMENT.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulASSESSMENT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulASSESSMENT.Location = new System.Drawing.Point(3, 3);
            this.ulASSESSMENT.Name = "ulASSESSMENT";
            this.ulASSESSMENT.Size = new System.Drawing.Size(160, 20);
            this.ulASSESSMENT.TabIndex = 27;
            this.ulASSESSMENT.Text = "проведена за одиницю площі";
            // 
            // umeASSESSMENT
            // 
            appearance64.TextHAlignAsString = "Right";
            this.umeASSESSMENT.Appearance = appearance64;
            this.umeASSESSMENT.CausesValidation = false;
            this.umeASSESSMENT.Dock = System.Windows.Forms.DockStyle.Right;
            this.umeASSESSMENT.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeASSESSMENT.InputMask = "{double:13.2}";
            this.umeASSESSMENT.Location = new System.Drawing.Point(302, 3);
            this.umeASSESSMENT.Name = "umeASSESSMENT";
            this.umeASSESSMENT.NonAutoSizeHeight = 20;
            this.umeASSESSMENT.NullText = "";
            this.umeASSESSMENT.PromptChar = ' ';
            this.umeASSESSMENT.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeASSESSMENT.Size = new System.Drawing.Size(212, 20);
            this.umeASSESSMENT.TabIndex = 30;
            this.umeASSESSMENT.ValueChanged += new System.EventHandler(this.umeASSESSMENT_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel9);
            this.panel2.Controls.Add(this.panel8);
            this.panel2.Controls.Add(this.panel7);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 43);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(526, 185);
            this.panel2.TabIndex = 1;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.umeSHARERIL);
            this.panel9.Controls.Add(this.ulSHARERIL);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 156);
            this.panel9.Name = "panel9";
            this.panel9.Padding = new System.Windows.Forms.Padding(3);
            this.panel9.Size = new System.Drawing.Size(526, 26);
            this.panel9.TabIndex = 6;
            // 
            // umeSHARERIL
            // 
            appearance96.TextHAlignAsString = "Right";
            this.umeSHARERIL.Appearance = appearance96;
            this.umeSHARERIL.CausesValidation = false;
            this.umeSHARERIL.Dock = System.Windows.Forms.DockStyle.Right;
            this.umeSHARERIL.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeSHARERIL.InputMask = "{double:3.2}";
            this.umeSHARERIL.Location = new System.Drawing.Point(311, 3);
            this.umeSHARERIL.Name = "umeSHARERIL";
            this.umeSHARERIL.NonAutoSizeHeight = 20;
            this.umeSHARERIL.NullText = "";
            this.umeSHARERIL.PromptChar = ' ';
            this.umeSHARERIL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeSHARERIL.Size = new System.Drawing.Size(212, 20);
            this.umeSHARERIL.TabIndex = 31;
            this.umeSHARERIL.ValueChanged += new System.EventHandler(this.umeSHARERIL_ValueChanged);
            // 
            // ulSHARERIL
            // 
            this.ulSHARERIL.AutoSize = true;
            this.ulSHARERIL.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulSHARERIL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulSHARERIL.Location = new System.Drawing.Point(3, 3);
            this.ulSHARERIL.Name = "ulSHARERIL";
            this.ulSHARERIL.Size = new System.Drawing.Size(88, 20);
            this.ulSHARERIL.TabIndex = 28;
            this.ulSHARERIL.Text = "Частка ріллі, %:";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.utxtLANDTYPE);
            this.panel8.Controls.Add(this.ulLANDTYPE);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 130);
            this.panel8.Name = "panel8";
            this.panel8.Padding = new System.Windows.Forms.Padding(3);
            this.panel8.Size = new System.Drawing.Size(526, 26);
            this.panel8.TabIndex = 5;
            // 
            // utxtLANDTYPE
            // 
            this.utxtLANDTYPE.CausesValidation = false;
            this.utxtLANDTYPE.Dock = System.Windows.Forms.DockStyle.Right;
            editorButton39.Key = "show";
            editorButton39.Text = "...";
            editorButton40.Key = "del";
            editorButton40.Text = " X ";
            this.utxtLANDTYPE.ButtonsRight.Add(editorButton39);
            this.utxtLANDTYPE.ButtonsRight.Add(editorButton40);
            this.utxtLANDTYPE.Location = new System.Drawing.Point(311, 3);
            this.utxtLANDTYPE.Name = "utxtLANDTYPE";
            this.utxtLANDTYPE.ReadOnly = true;
            this.utxtLANDTYPE.Size = new System.Drawing.Size(212, 21);
            this.utxtLANDTYPE.TabIndex = 43;
            this.utxtLANDTYPE.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtLANDTYPE_EditorButtonClick);
            // 
            // ulLANDTYPE
            // 
            this.ulLANDTYPE.AutoSize = true;
            this.ulLANDTYPE.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulLANDTYPE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulLANDTYPE.Location = new System.Drawing.Point(3, 3);
            this.ulLANDTYPE.Name = "ulLANDTYPE";
            this.ulLANDTYPE.Size = new System.Drawing.Size(128, 20);
            this.ulLANDTYPE.TabIndex = 27;
            this.ulLANDTYPE.Text = "Вид земельної ділянки:";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.umeAREA_SQM);
            this.panel7.Controls.Add(this.ulAREA_SQM);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 104);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(3);
            this.panel7.Size = new System.Drawing.Size(526, 26);
            this.panel7.TabIndex = 4;
            // 
            // umeAREA_SQM
            // 
            appearance91.TextHAlignAsString = "Right";
            this.umeAREA_SQM.Appearance = appearance91;
            this.umeAREA_SQM.CausesValidation = false;
            this.umeAREA_SQM.Dock = System.Windows.Forms.DockStyle.Right;
            this.umeAREA_SQM.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeAREA_SQM.InputMask = "{double:11.4}";
            this.umeAREA_SQM.Location = new System.Drawing.Point(311, 3);
            this.umeAREA_SQM.Name = "umeAREA_SQM";
            this.umeAREA_SQM.NonAutoSizeHeight = 20;
            this.umeAREA_SQM.NullText = "";
            this.umeAREA_SQM.PromptChar = ' ';
            this.umeAREA_SQM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeAREA_SQM.Size = new System.Drawing.Size(212, 20);
            this.umeAREA_SQM.TabIndex = 29;
            this.umeAREA_SQM.ValueChanged += new System.EventHandler(this.umeAREA_SQM_ValueChanged);
            // 
            // ulAREA_SQM
            // 
            this.ulAREA_SQM.AutoSize = true;
            this.ulAREA_SQM.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulAREA_SQM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulAREA_SQM.Location = new System.Drawing.Point(3, 3);
            this.ulAREA_SQM.Name = "ulAREA_SQM";
            this.ulAREA_SQM.Size = new System.Drawing.Size(79, 20);
            this.ulAREA_SQM.TabIndex = 27;
            this.ulAREA_SQM.Text = "Площа, кв. м.:";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.umeAREA_HECT);
            this.panel6.Controls.Add(this.ulAREA_HECT);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 78);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(3);
            this.panel6.Size = new System.Drawing.Size(526, 26);
            this.panel6.TabIndex = 3;
            // 
            // umeAREA_HECT
            // 
            appearance94.TextHAlignAsString = "Right";
            this.umeAREA_HECT.Appearance = appearance94;
            this.umeAREA_HECT.CausesValidation = false;
            this.umeAREA_HECT.Dock = System.Windows.Forms.DockStyle.Right;
            this.umeAREA_HECT.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeAREA_HECT.InputMask = "{double:11.4}";
            this.umeAREA_HECT.Location = new System.Drawing.Point(311, 3);
            this.umeAREA_HECT.Name = "umeAREA_HECT";
            this.umeAREA_HECT.NonAutoSizeHeight = 20;
            this.umeAREA_HECT.NullText = "";
            this.umeAREA_HECT.PromptChar = ' ';
            this.umeAREA_HECT.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeAREA_HECT.Size = new System.Drawing.Size(212, 20);
            this.umeAREA_HECT.TabIndex = 28;
            this.umeAREA_HECT.ValueChanged += new System.EventHandler(this.umeAREA_HECT_ValueChanged);
            // 
            // ulAREA_HECT
            // 
            this.ulAREA_HECT.AutoSize = true;
            this.ulAREA_HECT.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulAREA_HECT.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulAREA_HECT.Location = new System.Drawing.Point(3, 3);
            this.ulAREA_HECT.Name = "ulAREA_HECT";
            this.ulAREA_HECT.Size = new System.Drawing.Size(61, 20);
            this.ulAREA_HECT.TabIndex = 27;
            this.ulAREA_HECT.Text = "Площа, га:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.utxtREGIONID);
            this.panel5.Controls.Add(this.ulREGIONID);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 52);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(3);
            this.panel5.Size = new System.Drawing.Size(526, 26);
            this.panel5.TabIndex = 2;
            // 
            // utxtREGIONID
            // 
            this.utxtREGIONID.CausesValidation = false;
            this.utxtREGIONID.Dock = System.Windows.Forms.DockStyle.Right;
            editorButton41.Key = "show";
            editorButton41.Text = "...";
            editorButton42.Key = "del";
            editorButton42.Text = " X ";
            this.utxtREGIONID.ButtonsRight.Add(editorButton41);
            this.utxtREGIONID.ButtonsRight.Add(editorButton42);
            this.utxtREGIONID.Location = new System.Drawing.Point(311, 3);
            this.utxtREGIONID.Name = "utxtREGIONID";
            this.utxtREGIONID.ReadOnly = true;
            this.utxtREGIONID.Size = new System.Drawing.Size(212, 21);
            this.utxtREGIONID.TabIndex = 42;
            this.utxtREGIONID.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtREGIONID_EditorButtonClick);
            // 
            // ulREGIONID
            // 
            this.ulREGIONID.AutoSize = true;
            this.ulREGIONID.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulREGIONID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulREGIONID.Location = new System.Drawing.Point(3, 3);
            this.ulREGIONID.Name = "ulREGIONID";
            this.ulREGIONID.Size = new System.Drawing.Size(69, 20);
            this.ulREGIONID.TabIndex = 27;
            this.ulREGIONID.Text = "Код регіону:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.umeCADASTRENUM);
            this.panel4.Controls.Add(this.ulCADASTRENUM);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 26);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(3);
            this.panel4.Size = new System.Drawing.Size(526, 26);
            this.panel4.TabIndex = 1;
            // 
            // umeCADASTRENUM
            // 
            appearance93.TextHAlignAsString = "Right";
            this.umeCADASTRENUM.Appearance = appearance93;
            this.umeCADASTRENUM.Dock = System.Windows.Forms.DockStyle.Right;
            this.umeCADASTRENUM.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.AllASCII;
            this.umeCADASTRENUM.InputMask = "nnnnnnnnnn:nn:nnn:nnnn";
            this.umeCADASTRENUM.Location = new System.Drawing.Point(311, 3);
            this.umeCADASTRENUM.Name = "umeCADASTRENUM";
            this.umeCADASTRENUM.NonAutoSizeHeight = 20;
            this.umeCADASTRENUM.PromptChar = ' ';
            this.umeCADASTRENUM.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeCADASTRENUM.Size = new System.Drawing.Size(212, 20);
            this.umeCADASTRENUM.TabIndex = 29;
            this.umeCADASTRENUM.Text = ":::";
            this.umeCADASTRENUM.Validating += new System.ComponentModel.CancelEventHandler(this.umeCADASTRENUM_Validating);
            // 
            // ulCADASTRENUM
            // 
            this.ulCADASTRENUM.AutoSize = true;
            this.ulCADASTRENUM.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulCADASTRENUM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulCADASTRENUM.Location = new System.Drawing.Point(3, 3);
            this.ulCADASTRENUM.Name = "ulCADASTRENUM";
            this.ulCADASTRENUM.Size = new System.Drawing.Size(113, 20);
            this.ulCADASTRENUM.TabIndex = 27;
            this.ulCADASTRENUM.Text = "Кадастровий номер:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.utxtACRESID);
            this.panel3.Controls.Add(this.ulACRESID);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(3);
            this.panel3.Size = new System.Drawing.Size(526, 26);
            this.panel3.TabIndex = 0;
            // 
            // utxtACRESID
            // 
            this.utxtACRESID.CausesValidation = false;
            this.utxtACRESID.Dock = System.Windows.Forms.DockStyle.Right;
            editorButton43.Key = "show";
            editorButton43.Text = "...";
            editorButton44.Key = "del";
            editorButton44.Text = " X ";
            this.utxtACRESID.ButtonsRight.Add(editorButton43);
            this.utxtACRESID.ButtonsRight.Add(editorButton44);
            this.utxtACRESID.Location = new System.Drawing.Point(311, 3);
            this.utxtACRESID.Name = "utxtACRESID";
            this.utxtACRESID.ReadOnly = true;
            this.utxtACRESID.Size = new System.Drawing.Size(212, 21);
            this.utxtACRESID.TabIndex = 41;
            this.utxtACRESID.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.utxtACRESID_EditorButtonClick);
            // 
            // ulACRESID
            // 
            this.ulACRESID.AutoSize = true;
            this.ulACRESID.Dock = System.Windows.Forms.DockStyle.Left;
            this.ulACRESID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulACRESID.Location = new System.Drawing.Point(3, 3);
            this.ulACRESID.Name = "ulACRESID";
            this.ulACRESID.Size = new System.Drawing.Size(250, 20);
            this.ulACRESID.TabIndex = 24;
            this.ulACRESID.Text = "Цільове призначення зем. ділянок (категорія):";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.uchkRENT);
            this.panel1.Controls.Add(this.uchkLAND);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.panel1.Size = new System.Drawing.Size(526, 40);
            this.panel1.TabIndex = 0;
            // 
            // uchkRENT
            // 
            this.uchkRENT.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uchkRENT.Dock = System.Windows.Forms.DockStyle.Right;
            this.uchkRENT.Location = new System.Drawing.Point(450, 3);
            this.uchkRENT.Name = "uchkRENT";
            this.uchkRENT.Size = new System.Drawing.Size(70, 34);
            this.uchkRENT.TabIndex = 32;
            this.uchkRENT.Text = "Оренда";
            this.uchkRENT.CheckedChanged += new System.EventHandler(this.uchkRENT_CheckedChanged);
            // 
            // uchkLAND
            // 
            this.uchkLAND.Dock = System.Windows.Forms.DockStyle.Left;
            this.uchkLAND.Location = new System.Drawing.Point(6, 3);
            this.uchkLAND.Name = "uchkLAND";
            this.uchkLAND.Size = new System.Drawing.Size(145, 34);
            this.uchkLAND.TabIndex = 31;
            this.uchkLAND.Text = "Земельна ділянка";
            this.uchkLAND.CheckedChanged += new System.EventHandler(this.uchkLAND_CheckedChanged);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.umeAREA_TAX);
            this.ultraTabPageControl5.Controls.Add(this.ulAREA_TAX);
            this.ultraTabPageControl5.Controls.Add(this.utxtSIZEOWNER);
            this.ultraTabPageControl5.Controls.Add(this.ulSIZEOWNER);
            this.ultraTabPageControl5.Controls.Add(this.dtDATETERMINOWNER);
            this.ultraTabPageControl5.Controls.Add(this.ulDATETERMINOWNER);
            this.ultraTabPageControl5.Controls.Add(this.dtDATEREGISTROWNER);
            this.ultraTabPageControl5.Controls.Add(this.ulDATEREGISTROWNER);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(617, 575);
            // 
            // umeAREA_TAX
            // 
            appearance54.TextHAlignAsString = "Right";
            this.umeAREA_TAX.Appearance = appearance54;
            this.umeAREA_TAX.CausesValidation = false;
            this.umeAREA_TAX.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Double;
            this.umeAREA_TAX.InputMask = "{double:11.4}";
            this.umeAREA_TAX.Location = new System.Drawing.Point(260, 133);
            this.umeAREA_TAX.Name = "umeAREA_TAX";
            this.umeAREA_TAX.NonAutoSizeHeight = 20;
            this.umeAREA_TAX.NullText = "";
            this.umeAREA_TAX.PromptChar = ' ';
            this.umeAREA_TAX.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.umeAREA_TAX.Size = new System.Drawing.Size(260, 21);
            this.umeAREA_TAX.TabIndex = 38;
            this.umeAREA_TAX.ValueChanged += new System.EventHandler(this.umeAREA_TAX_ValueChanged);
            // 
            // ulAREA_TAX
            // 
            this.ulAREA_TAX.AutoSize = true;
            this.ulAREA_TAX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulAREA_TAX.Location = new System.Drawing.Point(9, 138);
            this.ulAREA_TAX.Name = "ulAREA_TAX";
            this.ulAREA_TAX.Size = new System.Drawing.Size(262, 16);
            this.ulAREA_TAX.TabIndex = 37;
            this.ulAREA_TAX.Text = "Площа об\'єкта оподаткування, кв. м.:";
            // 
            // utxtSIZEOWNER
            // 
            appearance80.BackColor = System.Drawing.Color.White;
            this.utxtSIZEOWNER.Appearance = appearance80;
            this.utxtSIZEOWNER.BackColor = System.Drawing.Color.White;
            this.utxtSIZEOWNER.Location = new System.Drawing.Point(260, 97);
            this.utxtSIZEOWNER.MaxLength = 250;
            this.utxtSIZEOWNER.Name = "utxtSIZEOWNER";
            this.utxtSIZEOWNER.Size = new System.Drawing.Size(260, 23);
            this.utxtSIZEOWNER.TabIndex = 34;
            this.utxtSIZEOWNER.ValueChanged += new System.EventHandler(this.utxtSIZEOWNER_ValueChanged);
            // 
            // ulSIZEOWNER
            // 
            this.ulSIZEOWNER.AutoSize = true;
            this.ulSIZEOWNER.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulSIZEOWNER.Location = new System.Drawing.Point(9, 104);
            this.ulSIZEOWNER.Name = "ulSIZEOWNER";
            this.ulSIZEOWNER.Size = new System.Drawing.Size(154, 16);
            this.ulSIZEOWNER.TabIndex = 35;
            this.ulSIZEOWNER.Text = "Розмір частки власності:";
            // 
            // dtDATETERMINOWNER
            // 
            this.dtDATETERMINOWNER.CausesValidation = false;
            this.dtDATETERMINOWNER.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtDATETERMINOWNER.Location = new System.Drawing.Point(260, 59);
            this.dtDATETERMINOWNER.Name = "dtDATETERMINOWNER";
            this.dtDATETERMINOWNER.Size = new System.Drawing.Size(260, 23);
            this.dtDATETERMINOWNER.TabIndex = 33;
            this.dtDATETERMINOWNER.Value = null;
            this.dtDATETERMINOWNER.ValueChanged += new System.EventHandler(this.dtDATETERMINOWNER_ValueChanged);
            // 
            // ulDATETERMINOWNER
            // 
            this.ulDATETERMINOWNER.AutoSize = true;
            this.ulDATETERMINOWNER.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulDATETERMINOWNER.Location = new System.Drawing.Point(9, 66);
            this.ulDATETERMINOWNER.Name = "ulDATETERMINOWNER";
            this.ulDATETERMINOWNER.Size = new System.Drawing.Size(217, 16);
            this.ulDATETERMINOWNER.TabIndex = 32;
            this.ulDATETERMINOWNER.Text = "Дата припинення права власності:";
            // 
            // dtDATEREGISTROWNER
            // 
            this.dtDATEREGISTROWNER.CausesValidation = false;
            this.dtDATEREGISTROWNER.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtDATEREGISTROWNER.Location = new System.Drawing.Point(260, 21);
            this.dtDATEREGISTROWNER.Name = "dtDATEREGISTROWNER";
            this.dtDATEREGISTROWNER.Size = new System.Drawing.Size(260, 23);
            this.dtDATEREGISTROWNER.TabIndex = 31;
            this.dtDATEREGISTROWNER.Value = null;
            this.dtDATEREGISTROWNER.ValueChanged += new System.EventHandler(this.dtDATEREGISTROWNER_ValueChanged);
            // 
            // ulDATEREGISTROWNER
            // 
            this.ulDATEREGISTROWNER.AutoSize = true;
            this.ulDATEREGISTROWNER.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ulDATEREGISTROWNER.Location = new System.Drawing.Point(9, 26);
            this.ulDATEREGISTROWNER.Name = "ulDATEREGISTROWNER";
            this.ulDATEREGISTROWNER.Size = new System.Drawing.Size(204, 16);
            this.ulDATEREGISTROWNER.TabIndex = 30;
            this.ulDATEREGISTROWNER.Text = "Дата реєстрації права власності:";
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lstNav);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(138, 616);
            this.ultraPanel1.TabIndex = 0;
            // 
            // lstNav
            // 
            this.lstNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstNav.Location = new System.Drawing.Point(0, 0);
            this.lstNav.Name = "lstNav";
            this.lstNav.ShowGroups = false;
            this.lstNav.Size = new System.Drawing.Size(138, 616);
            this.lstNav.TabIndex = 0;
            this.lstNav.Text = "ultraListView1";
            this.lstNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lstNav.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.lstNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lstNav_ItemActivated);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraPanel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraTabControl1);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel2.Location = new System.Drawing.Point(138, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(532, 616);
            this.ultraPanel2.TabIndex = 1;
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.btnSave);
            this.ultraPanel3.ClientArea.Controls.Add(this.btnCancel);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 568);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(532, 48);
            this.ultraPanel3.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSave.Appearance.Options.UseFont = true;
            this.btnSave.AutoWidthInLayoutControl = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(364, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Зберегти";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(445, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Скасувати";
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.AllowTabClosing = false;
            appearance95.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ultraTabControl1.Appearance = appearance95;
            appearance69.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ultraTabControl1.ClientAreaAppearance = appearance69;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.ultraTabControl1.Size = new System.Drawing.Size(532, 575);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.ultraTabControl1.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Загальні дані";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Адреса";
            ultraTab3.TabPage = this.ultraTabPageControl3;
            ultraTab3.Text = "Акцизний склад";
            ultraTab4.TabPage = this.ultraTabPageControl4;
            ultraTab4.Text = "Земельна ділянка";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Об\'єкт нерухомості";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(532, 575);
            // 
            // ultraToolTipMgr
            // 
            this.ultraToolTipMgr.AutoPopDelay = 3000;
            this.ultraToolTipMgr.ContainingControl = this;
            this.ultraToolTipMgr.InitialDelay = 400;
            // 
            // FormEconomUnits
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.ClientSize = new System.Drawing.Size(670, 616);
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEconomUnits";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Господарські одиниці/Акцизні склади/Земельні ділянки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEconomUnits_FormClosing);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxTypeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxTypeCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxRegNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxIdentifierName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxIdentifierObject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxIdentifier)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKONTRORG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKATOTTG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreetType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtStreet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtFullAdress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrictCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtApartType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBudW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtBud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtDistrict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtKorpus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtzip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utxtRegion)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uchkWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiReg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtEdiDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNameDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAkcizWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAkcizNum)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).EndInit();
            this.ultraGroupBox5.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteDATEREGISTR)).EndInit();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNUMREGISTR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteDATEENDRENT)).EndInit();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteDATEBASEDOC)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtNUMBASEDOC)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSNUMBASEDOC)).EndInit();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLAWTYPE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).EndInit();
            this.ultraGroupBox6.ResumeLayout(false);
            this.panel19.ResumeLayout(false);
            this.panel19.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtLANDTYPE)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtREGIONID)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtACRESID)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uchkRENT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchkLAND)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utxtSIZEOWNER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDATETERMINOWNER)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtDATEREGISTROWNER)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstNav)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
