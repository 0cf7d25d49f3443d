namespace EvreTix
{
    using System;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    using Infragistics.Win;
    using Infragistics.Win.FormattedLinkLabel;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolTip;

    using ZvitClientInterface;

    using ZvitData;

    /// <summary>
    ///  Input User and Account Parameters
    /// </summary>
    public partial class FormCompanyParams : FormZBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraToolTipInfo ultraToolTipInfo1 = new UltraToolTipInfo("", ToolTipImage.Default, null, DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCompanyParams));
            EditorButton editorButton1 = new EditorButton();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            UltraToolTipInfo ultraToolTipInfo2 = new UltraToolTipInfo("Копіювати налаштування", ToolTipImage.Default, "", DefaultableBoolean.Default);
            EditorButton editorButton2 = new EditorButton();
            Infragistics.Win.Appearance appearance3p1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl9 = new UltraTabPageControl();
            this.ceOAuth2 = new UltraCheckEditor();
            this.ubtOffice365 = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabelMailAttension = new UltraLabel();
            this.cbClearMBox = new UltraCheckEditor();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.pSMTPssl = new System.Windows.Forms.Panel();
            this.cbSMTPssl = new UltraCheckEditor();
            this.pSMTPPassword = new System.Windows.Forms.Panel();
            this.edSMTPPasw = new UltraTextEditor();
            this.ultraLabel5 = new UltraLabel();
            this.pSMTPLogin = new System.Windows.Forms.Panel();
            this.edSMTPLogin = new UltraTextEditor();
            this.ultraLabel6 = new UltraLabel();
            this.pSMTPAutho = new System.Windows.Forms.Panel();
            this.cbSMTPAuth = new UltraCheckEditor();
            this.pSMTPPort = new System.Windows.Forms.Panel();
            this.edSMTPPort = new UltraNumericEditor();
            this.ultraLabel7 = new UltraLabel();
            this.pSMTPServ = new System.Windows.Forms.Panel();
            this.edSMTPSrv = new UltraTextEditor();
            this.ultraLabel8 = new UltraLabel();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.pSSL = new System.Windows.Forms.Panel();
            this.ultraBtCopyParam = new Infragistics.Win.Misc.UltraButton();
            this.cbPOPssl = new UltraCheckEditor();
            this.pPassword = new System.Windows.Forms.Panel();
            this.edPOPPasw = new UltraTextEditor();
            this.ultraLabel4 = new UltraLabel();
            this.pLogin = new System.Windows.Forms.Panel();
            this.edPOPLogin = new UltraTextEditor();
            this.ultraLabel3 = new UltraLabel();
            this.pAutho = new System.Windows.Forms.Panel();
            this.cbPOPAuth = new UltraCheckEditor();
            this.pPort = new System.Windows.Forms.Panel();
            this.edPOPPort = new UltraNumericEditor();
            this.ultraLabel2 = new UltraLabel();
            this.pServ = new System.Windows.Forms.Panel();
            this.edPOPSrv = new UltraTextEditor();
            this.ultraLabel1 = new UltraLabel();
            this.pProto = new System.Windows.Forms.Panel();
            this.cbProto = new UltraComboEditor();
            this.ultraLabel30 = new UltraLabel();
            this.ultraTabPageControl10 = new UltraTabPageControl();
            this.ultraGroupBox12 = new UltraGroupBox();
            this.GoogleClientSecret_Ute = new UltraTextEditor();
            this.ultraLabel31 = new UltraLabel();
            this.GoogleClientId_Ute = new UltraTextEditor();
            this.ultraLabel29 = new UltraLabel();
            this.useGoogleCloudApp = new UltraCheckEditor();
            this.ultraGroupBox11 = new UltraGroupBox();
            this.ultraLabel25 = new UltraLabel();
            this.AzureTenantId_Ute = new UltraTextEditor();
            this.useAzureApp = new UltraCheckEditor();
            this.ultraLabel26 = new UltraLabel();
            this.AzureAppId_Ute = new UltraTextEditor();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.upnl1C = new UltraPanel();
            this.ultraButtonClearPath = new DevExpress.XtraEditors.SimpleButton();
            this.Lim1CUsr = new UltraCheckEditor();
            this.ultraLabel1CPath = new UltraLabel();
            this.uChEdAskPassword = new UltraCheckEditor();
            this.ultraLabel35 = new UltraLabel();
            this.ultraPanel4 = new UltraPanel();
            this.ultraGroupBox8 = new UltraGroupBox();
            this.uceImgView = new UltraComboEditor();
            this.ucePartnerName = new UltraCheckEditor();
            this.uceRTFPrintStatuses = new UltraCheckEditor();
            this.uceRTFPrintStamps = new UltraCheckEditor();
            this.ucbPrintFirstPageNum = new UltraCheckEditor();
            this.ultraLabel40 = new UltraLabel();
            this.ucePrintNumberPageRNN = new UltraCheckEditor();
            this.ultraPanel10 = new Infragistics.Win.Misc.UltraPanel();
            this.cbMultisend = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel9 = new Infragistics.Win.Misc.UltraPanel();
            this.cbSdo2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel8 = new Infragistics.Win.Misc.UltraPanel();
            this.uceCanEditSyncPartner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel7 = new Infragistics.Win.Misc.UltraPanel();
            this.cbCDOCCNTUSR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel6 = new Infragistics.Win.Misc.UltraPanel();
            this.uChEdCheckForNewPatches = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel5 = new Infragistics.Win.Misc.UltraPanel();
            this.uChEdCheckUsrLoginProcess = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.dtpDateBeg = new System.Windows.Forms.DateTimePicker();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSignStampStrong = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceSavePwd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucSignSettings = new EvreTix.UCSignSettings();
            this.ultraTabPageControl15 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ulSignCheck = new Infragistics.Win.Misc.UltraLabel();
            this.cbUseCrl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbUseOSCP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl17 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox7 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceUsePostConnection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceUseDirectConnection = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbAutonumParams = new Infragistics.Win.Misc.UltraGroupBox();
            this.ubCopyParams = new DevExpress.XtraEditors.SimpleButton();
            this.lblNextNum = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
            this.ucePadZeroes = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bsAutoNum = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
            this.uneMaxNumberLen = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucbSetOnImport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            this.cbPerType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ugAutoNum = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.cntNumber = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.uteSuffix = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.utePrefix = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbShowChildInPacks = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdCheckTELDANEXSend = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneFetchRowCountRNN = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.uChEdUseShortCurrency = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbShowNewReps = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCheckEditorPrintDokRek = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl14 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uceFillSigner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugrpFillSigners = new Infragistics.Win.Misc.UltraGroupBox();
            this.urbPrintQRcode = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.urbFillSigner = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
            this.cbUseOCSP_TSP = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChSowExciseSpoiler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceDuplicateArchived = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdNdsRegLimit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceAllowGrpReturn = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uChEdSendPartnerIfReg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox6 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbUseSdoSync = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblSwinedBanned = new Infragistics.Win.Misc.UltraLabel();
            this.pnlSwined = new Infragistics.Win.Misc.UltraPanel();
            this.uosAdd2Transport = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.cbProcPtaxMessages = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraFormattedLinkLabel1 = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.uceShowAllEvents = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox9 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceCheckSigner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceRROCheckSigner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceRTFCheckSigner = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gpbDeptDept = new Infragistics.Win.Misc.UltraGroupBox();
            this.edMainXchgCert = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbDeptPdr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbAutoSendKVTToMain = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbSendToMainOrg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel60 = new Infragistics.Win.Misc.UltraLabel();
            this.edMainOrgAddr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.gpbDeptMain = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbRcvChildReps = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox5 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uceMergedDocEditAllow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCorpSendKvt2 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.cbCorpDuplReps = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbCorpAutoCreateAbsentOrg = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbCorpUpdateOrgs = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tcMail = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnCheckMail = new DevExpress.XtraEditors.SimpleButton();
            this.btMailTest = new DevExpress.XtraEditors.SimpleButton();
            this.cbMailUseFolders = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.edEMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uosProxyUsage = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.chkEdSetAllUser = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.uteDomainName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uceBreakDomain = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uceA10nSettings = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ubCheckAllAddresses = new DevExpress.XtraEditors.SimpleButton();
            this.chkEdAuthorization = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uBtCheckProxyConnection = new DevExpress.XtraEditors.SimpleButton();
            this.unEdProxyPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.utEdProxyUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.utEdProxyPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.utEdProxyLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl18 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PdfParams = new Org.UCPDFParams();
            this.ultraTabPageControl16 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ulblAttention = new Infragistics.Win.Misc.UltraLabel();
            this.uTEdDstDir = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uChEdSaveOnExit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbSaveBackup = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbBackUp = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.uneCountStor = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ucheStorBackUps = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.utePathToBackUps = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ucheEnableBackUp = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.btnRegSpOp = new DevExpress.XtraEditors.SimpleButton();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabPageControl19 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ucForPN = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.bsNaklDefaults = new System.Windows.Forms.BindingSource(this.components);
            this.naklParamsDS = new NaklDS();
            this.ucForAdd = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ucSetOnImport = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gbInvoice = new Infragistics.Win.Misc.UltraGroupBox();
            this.uosUseSignCheck = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uteInvIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.gbAdd2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.uosUseSignCheckAdd2 = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uteIPN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl20 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tmspAutoGetSIURPrmTime = new System.Windows.Forms.DateTimePicker();
            this.chbtAutoGetSIURPrmTime = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.btChIsUseSIUR = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraGroupBox10 = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbxSIURPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.btReFillAllSIURTable = new DevExpress.XtraEditors.SimpleButton();
            this.btCheckSIURConnect = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.tbxSIURIpAddr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.tbxSIURPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.tbxSIURLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl21 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uceUseSevOvv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ugbSevOvv = new Infragistics.Win.Misc.UltraGroupBox();
            this.btSEVOVVGetDataFromServer = new DevExpress.XtraEditors.SimpleButton();
            this.btSEVOVVConCheck = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSEVOVVPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSEVOVVLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl22 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ubNbuApiTest = new DevExpress.XtraEditors.SimpleButton();
            this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
            this.uteNbuApiPwd = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
            this.uteNbuApiLogin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tabPageLog = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbLogLevel = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLogLevelName = new Infragistics.Win.Misc.UltraLabel();
            this.lblServerLogLevel = new Infragistics.Win.Misc.UltraLabel();
            this.barLogLevel = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabCtrlNotify = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.lvNav = new UltraListView();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkDocFlow = new DevExpress.XtraEditors.SimpleButton();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceOAuth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbClearMBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.pSMTPssl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPssl)).BeginInit();
            this.pSMTPPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPasw)).BeginInit();
            this.pSMTPLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPLogin)).BeginInit();
            this.pSMTPAutho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSMTPAuth)).BeginInit();
            this.pSMTPPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPPort)).BeginInit();
            this.pSMTPServ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSMTPSrv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            this.pSSL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPssl)).BeginInit();
            this.pPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPasw)).BeginInit();
            this.pLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPLogin)).BeginInit();
            this.pAutho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPOPAuth)).BeginInit();
            this.pPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPPort)).BeginInit();
            this.pServ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPOPSrv)).BeginInit();
            this.pProto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProto)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox12)).BeginInit();
            this.ultraGroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GoogleClientSecret_Ute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GoogleClientId_Ute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useGoogleCloudApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox11)).BeginInit();
            this.ultraGroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AzureTenantId_Ute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.useAzureApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AzureAppId_Ute)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.upnl1C.ClientArea.SuspendLayout();
            this.upnl1C.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lim1CUsr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdAskPassword)).BeginInit();
            this.ultraPanel4.ClientArea.SuspendLayout();
            this.ultraPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox8)).BeginInit();
            this.ultraGroupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceImgView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePartnerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRTFPrintStatuses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRTFPrintStamps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbPrintFirstPageNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucePrintNumberPageRNN)).BeginInit();
            this.ultraPanel10.ClientArea.SuspendLayout();
            this.ultraPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbMultisend)).BeginInit();
            this.ultraPanel9.ClientArea.SuspendLayout();
            this.ultraPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSdo2)).BeginInit();
            this.ultraPanel8.ClientArea.SuspendLayout();
            this.ultraPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCanEditSyncPartner)).BeginInit();
            this.ultraPanel7.ClientArea.SuspendLayout();
            this.ultraPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCDOCCNTUSR)).BeginInit();
            this.ultraPanel6.ClientArea.SuspendLayout();
            this.ultraPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckForNewPatches)).BeginInit();
            this.ultraPanel5.ClientArea.SuspendLayout();
            this.ultraPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckUsrLoginProcess)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbSignStampStrong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceSavePwd)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.ultraTabPageControl15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseCrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOSCP)).BeginInit();
            this.ultraTabPageControl17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox7)).BeginInit();
            this.ultraGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceUsePostConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceUseDirectConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbAutonumParams)).BeginInit();
            this.ugbAutonumParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucePadZeroes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAutoNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneMaxNumberLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbSetOnImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugAutoNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cntNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSuffix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePrefix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowChildInPacks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdCheckTELDANEXSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFetchRowCountRNN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdUseShortCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShowNewReps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCheckEditorPrintDokRek)).BeginInit();
            this.ultraTabPageControl14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceFillSigner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugrpFillSigners)).BeginInit();
            this.ugrpFillSigners.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.urbPrintQRcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.urbFillSigner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseOCSP_TSP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChSowExciseSpoiler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceDuplicateArchived)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdNdsRegLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAllowGrpReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSendPartnerIfReg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox6)).BeginInit();
            this.ultraGroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseSdoSync)).BeginInit();
            this.pnlSwined.ClientArea.SuspendLayout();
            this.pnlSwined.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosAdd2Transport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProcPtaxMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceShowAllEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox9)).BeginInit();
            this.ultraGroupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceCheckSigner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRROCheckSigner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceRTFCheckSigner)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gpbDeptDept)).BeginInit();
            this.gpbDeptDept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edMainXchgCert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDeptPdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAutoSendKVTToMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSendToMainOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMainOrgAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpbDeptMain)).BeginInit();
            this.gpbDeptMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRcvChildReps)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox5)).BeginInit();
            this.ultraGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceMergedDocEditAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpSendKvt2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpDuplReps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpAutoCreateAbsentOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCorpUpdateOrgs)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcMail)).BeginInit();
            this.tcMail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbMailUseFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edEMail)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosProxyUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdSetAllUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteDomainName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceBreakDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceA10nSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEdAuthorization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unEdProxyPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utEdProxyLogin)).BeginInit();
            this.ultraTabPageControl18.SuspendLayout();
            this.ultraTabPageControl16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTEdDstDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChEdSaveOnExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSaveBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbBackUp)).BeginInit();
            this.ugbBackUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCountStor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheStorBackUps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utePathToBackUps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucheEnableBackUp)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ucForPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsNaklDefaults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.naklParamsDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucForAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucSetOnImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbInvoice)).BeginInit();
            this.gbInvoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosUseSignCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteInvIPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdd2)).BeginInit();
            this.gbAdd2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uosUseSignCheckAdd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteIPN)).BeginInit();
            this.ultraTabPageControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbtAutoGetSIURPrmTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btChIsUseSIUR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox10)).BeginInit();
            this.ultraGroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURIpAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSIURLogin)).BeginInit();
            this.ultraTabPageControl21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceUseSevOvv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugbSevOvv)).BeginInit();
            this.ugbSevOvv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSEVOVVPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSEVOVVLogin)).BeginInit();
            this.ultraTabPageControl22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uteNbuApiPwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNbuApiLogin)).BeginInit();
            this.tabPageLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbLogLevel)).BeginInit();
            this.gbLogLevel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barLogLevel)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabCtrlNotify)).BeginInit();
            this.ultraTabCtrlNotify.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).BeginInit();
            this.zvitColorPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.ceOAuth2);
            this.ultraTabPageControl9.Controls.Add(this.ubtOffice365);
            this.ultraTabPageControl9.Controls.Add(this.ultraLabelMailAttension);
            this.ultraTabPageControl9.Controls.Add(this.cbClearMBox);
            this.ultraTabPageControl9.Controls.Add(this.ultraGroupBox2);
            this.ultraTabPageControl9.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.ultraTabPageControl9, "ultraTabPageControl9");
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            appearance1.BackColor = System.Drawing.Color.Transparent;
            ultraToolTipInfo1.Appearance = appearance1;
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraTabPageControl9, ultraToolTipInfo1);
            // 
            // ceOAuth2
            // 
            resources.ApplyResources(this.ceOAuth2, "ceOAuth2");
            this.ceOAuth2.Name = "ceOAuth2";
            this.ceOAuth2.CheckedChanged += new System.EventHandler(this.ceOAuth2_CheckedChanged);
            this.ceOAuth2.Click += new System.EventHandler(this.ceOAuth2_Click);
            // 
            // ubtOffice365
            // 
            this.ubtOffice365.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ubtOffice365.Appearance.Font")));
            this.ubtOffice365.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ubtOffice365, "ubtOffice365");
            this.ubtOffice365.Name = "ubtOffice365";
            this.ubtOffice365.ShowFocusRectangle = DefaultBoolean.False;
            this.ubtOffice365.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // ultraLabelMailAttension
            // 
            resources.ApplyResources(this.ultraLabelMailAttension, "ultraLabelMailAttension");
            this.ultraLabelMailAttension.Name = "ultraLabelMailAttension";
            // 
            // cbClearMBox
            // 
            resources.ApplyResources(this.cbClearMBox, "cbClearMBox");
            this.cbClearMBox.Name = "cbClearMBox";
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.pSMTPssl);
            this.ultraGroupBox2.Controls.Add(this.pSMTPPassword);
            this.ultraGroupBox2.Controls.Add(this.pSMTPLogin);
            this.ultraGroupBox2.Controls.Add(this.pSMTPAutho);
            this.ultraGroupBox2.Controls.Add(this.pSMTPPort);
            this.ultraGroupBox2.Controls.Add(this.pSMTPServ);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // pSMTPssl
            // 
            this.pSMTPssl.Controls.Add(this.cbSMTPssl);
            resources.ApplyResources(this.pSMTPssl, "pSMTPssl");
            this.pSMTPssl.Name = "pSMTPssl";
            // 
            // cbSMTPssl
            // 
            resources.ApplyResources(this.cbSMTPssl, "cbSMTPssl");
            this.cbSMTPssl.Name = "cbSMTPssl";
            this.cbSMTPssl.CheckedChanged += new System.EventHandler(this.cbSMTPssl_CheckedChanged);
            // 
            // pSMTPPassword
            // 
            this.pSMTPPassword.Controls.Add(this.edSMTPPasw);
            this.pSMTPPassword.Controls.Add(this.ultraLabel5);
            resources.ApplyResources(this.pSMTPPassword, "pSMTPPassword");
            this.pSMTPPassword.Name = "pSMTPPassword";
            // 
            // edSMTPPasw
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton1.Appearance = appearance2;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton1.Width = 23;
            this.edSMTPPasw.ButtonsRight.Add(editorButton1);
            resources.ApplyResources(this.edSMTPPasw, "edSMTPPasw");
            this.edSMTPPasw.MaxLength = 80;
            this.edSMTPPasw.Name = "edSMTPPasw";
            this.edSMTPPasw.PasswordChar = '*';
            this.edSMTPPasw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseDown);
            this.edSMTPPasw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseUp);
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(appearance3, "appearance2");
            this.ultraLabel5.Appearance = appearance3;
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // pSMTPLogin
            // 
            this.pSMTPLogin.Controls.Add(this.edSMTPLogin);
            this.pSMTPLogin.Controls.Add(this.ultraLabel6);
            resources.ApplyResources(this.pSMTPLogin, "pSMTPLogin");
            this.pSMTPLogin.Name = "pSMTPLogin";
            // 
            // edSMTPLogin
            // 
            appearance4.BackColor = System.Drawing.Color.Cornsilk;
            this.edSMTPLogin.Appearance = appearance4;
            this.edSMTPLogin.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.edSMTPLogin, "edSMTPLogin");
            this.edSMTPLogin.MaxLength = 80;
            this.edSMTPLogin.Name = "edSMTPLogin";
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(appearance5, "appearance4");
            this.ultraLabel6.Appearance = appearance5;
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // pSMTPAutho
            // 
            this.pSMTPAutho.Controls.Add(this.cbSMTPAuth);
            resources.ApplyResources(this.pSMTPAutho, "pSMTPAutho");
            this.pSMTPAutho.Name = "pSMTPAutho";
            // 
            // cbSMTPAuth
            // 
            resources.ApplyResources(this.cbSMTPAuth, "cbSMTPAuth");
            this.cbSMTPAuth.Checked = true;
            this.cbSMTPAuth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSMTPAuth.Name = "cbSMTPAuth";
            this.cbSMTPAuth.CheckedChanged += new System.EventHandler(this.cbSMTPAuth_CheckedChanged);
            // 
            // pSMTPPort
            // 
            this.pSMTPPort.Controls.Add(this.edSMTPPort);
            this.pSMTPPort.Controls.Add(this.ultraLabel7);
            resources.ApplyResources(this.pSMTPPort, "pSMTPPort");
            this.pSMTPPort.Name = "pSMTPPort";
            // 
            // edSMTPPort
            // 
            resources.ApplyResources(this.edSMTPPort, "edSMTPPort");
            this.edSMTPPort.Name = "edSMTPPort";
            this.edSMTPPort.PromptChar = ' ';
            this.edSMTPPort.ValueChanged += new System.EventHandler(this.EnableCheckOperation_ValueChanged);
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(appearance7, "appearance5");
            this.ultraLabel7.Appearance = appearance7;
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // pSMTPServ
            // 
            this.pSMTPServ.Controls.Add(this.edSMTPSrv);
            this.pSMTPServ.Controls.Add(this.ultraLabel8);
            resources.ApplyResources(this.pSMTPServ, "pSMTPServ");
            this.pSMTPServ.Name = "pSMTPServ";
            // 
            // edSMTPSrv
            // 
            appearance53.BackColor = System.Drawing.Color.Cornsilk;
            this.edSMTPSrv.Appearance = appearance53;
            this.edSMTPSrv.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.edSMTPSrv, "edSMTPSrv");
            this.edSMTPSrv.Name = "edSMTPSrv";
            this.edSMTPSrv.ValueChanged += new System.EventHandler(this.EnableCheckOperation_ValueChanged);
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(appearance55, "appearance7");
            this.ultraLabel8.Appearance = appearance55;
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.pSSL);
            this.ultraGroupBox1.Controls.Add(this.pPassword);
            this.ultraGroupBox1.Controls.Add(this.pLogin);
            this.ultraGroupBox1.Controls.Add(this.pAutho);
            this.ultraGroupBox1.Controls.Add(this.pPort);
            this.ultraGroupBox1.Controls.Add(this.pServ);
            this.ultraGroupBox1.Controls.Add(this.pProto);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // pSSL
            // 
            this.pSSL.Controls.Add(this.ultraBtCopyParam);
            this.pSSL.Controls.Add(this.cbPOPssl);
            resources.ApplyResources(this.pSSL, "pSSL");
            this.pSSL.Name = "pSSL";
            // 
            // ultraBtCopyParam
            // 
            appearance56.Image = global::EvreTix.Properties.Resources.tb_edit_cancel;
            appearance56.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance56.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraBtCopyParam.Appearance = appearance56;
            resources.ApplyResources(this.ultraBtCopyParam, "ultraBtCopyParam");
            this.ultraBtCopyParam.Name = "ultraBtCopyParam";
            resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo1");
            this.ultraToolTipManager1.SetUltraToolTip(this.ultraBtCopyParam, ultraToolTipInfo2);
            this.ultraBtCopyParam.Click += new System.EventHandler(this.ultraBtCopyParam_Click);
            // 
            // cbPOPssl
            // 
            resources.ApplyResources(this.cbPOPssl, "cbPOPssl");
            this.cbPOPssl.Name = "cbPOPssl";
            this.cbPOPssl.CheckedChanged += new System.EventHandler(this.cbPOPssl_CheckedChanged);
            // 
            // pPassword
            // 
            this.pPassword.Controls.Add(this.edPOPPasw);
            this.pPassword.Controls.Add(this.ultraLabel4);
            resources.ApplyResources(this.pPassword, "pPassword");
            this.pPassword.Name = "pPassword";
            // 
            // edPOPPasw
            // 
            appearance3p1.BackColor = System.Drawing.Color.Transparent;
            appearance3p1.BorderColor = System.Drawing.Color.Transparent;
            appearance3p1.Image = global::EvreTix.Properties.Resources.ShowPass;
            appearance3p1.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance3p1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            editorButton2.Appearance = appearance3p1;
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            editorButton2.Width = 23;
            this.edPOPPasw.ButtonsRight.Add(editorButton2);
            resources.ApplyResources(this.edPOPPasw, "edPOPPasw");
            this.edPOPPasw.MaxLength = 80;
            this.edPOPPasw.Name = "edPOPPasw";
            this.edPOPPasw.PasswordChar = '*';
            this.edPOPPasw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseDown);
            this.edPOPPasw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.edPassword_MouseUp);
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(appearance64, "appearance53");
            this.ultraLabel4.Appearance = appearance64;
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // pLogin
            // 
            this.pLogin.Controls.Add(this.edPOPLogin);
            this.pLogin.Controls.Add(this.ultraLabel3);
            resources.ApplyResources(this.pLogin, "pLogin");
            this.pLogin.Name = "pLogin";
            // 
            // edPOPLogin
            // 
            appearance67.BackColor = System.Drawing.Color.Cornsilk;
            this.edPOPLogin.Appearance = appearance67;
            this.edPOPLogin.BackColor = System.Drawing.Color.Cornsilk;
            resources.ApplyResources(this.edPOPLogin, "edPOPLogin");
            this.edPOPLogin.MaxLength = 80;
            this.edPOPLogin.Name = "edPOPLogin";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(appearance72, "appearance55");
            this.ultraLabel3.Appearance = appearance72;
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // pAutho
            // 
            this.pAutho.Controls.Add(this.cbPOPAuth);
            resources.ApplyResources(this.pAutho, "pAutho");
            this.pAutho.Name = "pAutho";
            // 
            // cbPOPAuth
            // 
            resources.ApplyResources(this.cbPOPAuth, "cbPOPAuth");
            this.cbPOPAuth.Checked = true;
            this.cbPOPAuth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPOPAuth.Name = "cbPOPAuth";
            this.cbPOPAuth.CheckedChanged += new System.EventHandler(this.cbPOPAuth_CheckedChanged);
            // 
            // pPort
            // 
            this.pPort.Controls.Add(this.edPOPPort);
            this.pPort.Controls.Add(this.ultraLabel2);
            resources.ApplyResources(this.pPort, "pPort");
            this.pPort.Name = "pPort";
            // 
            // edPOPPort
            // 
            resources.ApplyResources(this.edPOPPort, "edPOPPort");
            this.edPOPPort.Name = "edPOPPort";
            this.edPOPPort.PromptChar = ' ';
            this.edPOPPort.ValueChanged += new System.EventHandler(this.EnableCheckOperation_ValueChanged);
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(appearance76, "appearance56");
            this.ultraLabel2.Appearance = appearance76;
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // pServ
            // 
            this.pServ.Controls.Add(this.edPOPSrv);
            this.pServ.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.pServ, "pServ");
            this.pServ.Name = "pServ";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
