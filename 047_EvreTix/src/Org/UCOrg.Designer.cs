using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitData;

namespace EvreTix.Org
{
    /// <summary>
    /// The designer piece of the organisation card, which the first commit lacks, laid out plainly in code: every control
    /// and data source the other pieces name, the data sources bound to the card's data sets, the grids to their sources,
    /// the sections of the left list over the pages of the tab control (item key N is the page of index N), the grids
    /// on the pages their tools act on, the toolbar's add, edit and delete tools, the reference-book buttons of the
    /// editors and the handlers of the other pieces wired to their controls by their names. Where the other editors
    /// stand on the pages is in no file: they are made, bound where their name is a column of the state registry, and
    /// not placed.
    /// </summary>
    public partial class UCOrg
    {
        /// <summary>The sections of the card: the pages of utcOrg, by index.</summary>
        private const int PAGE_COUNT = 18;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.utcOrg = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ugbedrpou = new UltraGroupBox();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.ultraTabPageControl5 = new UltraTabPageControl();
            this.ultraTabPageControl6 = new UltraTabPageControl();
            this.ultraTabPageControl7 = new UltraTabPageControl();
            this.ugbStateReg = new UltraGroupBox();
            this.ugbDPI = new UltraGroupBox();
            this.ultraLabel4 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel1 = new UltraLabel();
            this.ulblJur = new UltraLabel();
            this.ultraLabel10 = new UltraLabel();
            this.ultraLabel9 = new UltraLabel();
            this.ultraLabel8 = new UltraLabel();
            this.ultraLabel7 = new UltraLabel();
            this.ultraLabel6 = new UltraLabel();
            this.ultraLabel14 = new UltraLabel();
            this.ultraLabel13 = new UltraLabel();
            this.ultraLabel12 = new UltraLabel();
            this.ultraLabel11 = new UltraLabel();
            this.ultraLabel5 = new UltraLabel();
            this.ultraLabel17 = new UltraLabel();
            this.ultraLabel16 = new UltraLabel();
            this.ultraLabel15 = new UltraLabel();
            this.ultraLabel20 = new UltraLabel();
            this.ultraLabel19 = new UltraLabel();
            this.ultraLabel18 = new UltraLabel();
            this.utxtFIliyaCode = new UltraTextEditor();
            this.utxtFullName = new UltraTextEditor();
            this.utxtEnglishName = new UltraTextEditor();
            this.utxtShortName = new UltraTextEditor();
            this.utxtEdprou = new ZvitReqTextEditor();
            this.utxtStatePart = new UltraTextEditor();
            this.utxtOrgManage = new UltraTextEditor();
            this.utxtFinance = new UltraTextEditor();
            this.utxtBusinessType = new UltraTextEditor();
            this.ucheJur = new UltraCheckEditor();
            this.dtpRegDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDateRegInDPI = new System.Windows.Forms.DateTimePicker();
            this.utxtFormProperty = new UltraTextEditor();
            this.utxtOrgan = new UltraTextEditor();
            this.utxtCertificateName = new UltraTextEditor();
            this.utxtCertNum = new UltraTextEditor();
            this.utxtPayTaxNum = new UltraTextEditor();
            this.utxtTInsp = new UltraTextEditor();
            this.utxtRegNum = new UltraTextEditor();
            this.ugbPersonification = new UltraGroupBox();
            this.ugbMain = new UltraGroupBox();
            this.ultraLabel26 = new UltraLabel();
            this.ultraLabel25 = new UltraLabel();
            this.ultraLabel24 = new UltraLabel();
            this.ultraLabel23 = new UltraLabel();
            this.ultraLabel22 = new UltraLabel();
            this.ultraLabel21 = new UltraLabel();
            this.ultraLabel27 = new UltraLabel();
            this.ucbeprivilege = new UltraCheckEditor();
            this.utxtTELDANEXCodeName = new UltraTextEditor();
            this.utxtSysTax = new UltraTextEditor();
            this.utxtPayerCat = new UltraTextEditor();
            this.utxtRegCodeInTELDANEX = new UltraTextEditor();
            this.utxtPFUCODE = new UltraTextEditor();
            this.ucomboPerson = new UltraComboEditor();
            this.ugAddresses = new UltraGrid();
            this.ugRRs = new UltraGrid();
            this.ultraGroupBox2 = new UltraGroupBox();
            this.ultraGroupBox4 = new UltraGroupBox();
            this.ultraLabel31 = new UltraLabel();
            this.ultraLabel32 = new UltraLabel();
            this.ultraLabel33 = new UltraLabel();
            this.ultraGroupBox1 = new UltraGroupBox();
            this.ultraGroupBox3 = new UltraGroupBox();
            this.ultraLabel30 = new UltraLabel();
            this.ultraLabel29 = new UltraLabel();
            this.ultraLabel28 = new UltraLabel();
            this.ultraLabel34 = new UltraLabel();
            this.utxtPositionBuh = new UltraTextEditor();
            this.utxtCodeBuh = new UltraTextEditor();
            this.ultraLabel37 = new UltraLabel();
            this.ultraLabel38 = new UltraLabel();
            this.ultraLabel39 = new UltraLabel();
            this.utxtPhoneOBu = new UltraTextEditor();
            this.utxtPhoneHBu = new UltraTextEditor();
            this.utxtPhoneWBu = new UltraTextEditor();
            this.utxtPositionBOSS = new UltraTextEditor();
            this.utxtCodeBoss = new UltraTextEditor();
            this.ultraLabel36 = new UltraLabel();
            this.ultraLabel35 = new UltraLabel();
            this.utxtPhoneOB = new UltraTextEditor();
            this.utxtPhoneHB = new UltraTextEditor();
            this.utxtPhoneRB = new UltraTextEditor();
            this.ugFounders = new UltraGrid();
            this.ultraGroupBox5 = new UltraGroupBox();
            this.ultraLabel42 = new UltraLabel();
            this.ultraLabel41 = new UltraLabel();
            this.koatuuLabel = new UltraLabel();
            this.utxtcenterZay = new UltraTextEditor();
            this.utxtKvedName = new UltraTextEditor();
            this.utxtKvedCode = new UltraTextEditor();
            this.utxtDkcpfrName = new UltraTextEditor();
            this.utxtVikWater = new UltraTextEditor();
            this.utxtbezrob = new UltraTextEditor();
            this.utxtSocStrah = new UltraTextEditor();
            this.utxtKoatuu = new UltraTextEditor();
            this.ultraLabel47 = new UltraLabel();
            this.ultraLabel46 = new UltraLabel();
            this.ultraLabel45 = new UltraLabel();
            this.ultraLabel44 = new UltraLabel();
            this.orgOneDS = new OrgDS();
            this.orgBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bnkbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.adrbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fndbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraLabel50 = new UltraLabel();
            this.utxtKvkName = new UltraTextEditor();
            this.utxtKvkCode = new UltraTextEditor();
            this.umtxtStatCapital = new UltraMaskedEdit();
            this.utxtKoatuuCode = new UltraTextEditor();
            this.tbManager = new UltraToolbarsManager(this.components);
            this.lcnbindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraGroupBox6 = new UltraGroupBox();
            this.ultraPanel1 = new UltraPanel();
            this._ClientArea_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.utxtPIBOtherPerson = new UltraTextEditor();
            this.utxtIPNOtherPerson = new UltraTextEditor();
            this.ulblPIBOtherPerson = new UltraLabel();
            this.ulblIPNOtherPerson = new UltraLabel();
            this.ugLicense = new UltraGrid();
            this.ultraTabPageControl8 = new UltraTabPageControl();
            this.ultraLabel51 = new UltraLabel();
            this.PictureBox_Buh = new UltraPictureBox();
            this.ultraPictureBox1 = new UltraPictureBox();
            this.ultraLabel52 = new UltraLabel();
            this.ultraPictureBox2 = new UltraPictureBox();
            this.ultraLabel53 = new UltraLabel();
            this.WizardBtn = new SimpleButton();
            this.BuhImgRemoveBtn = new SimpleButton();
            this.StampImgRemoveBtn = new SimpleButton();
            this.DirImgRemoveBtn = new SimpleButton();
            this.utxtDerkomstat = new UltraTextEditor();
            this.ultraLabel48 = new UltraLabel();
            this.utxtFiliyaCodeinTELDANEX = new UltraMaskedEdit();
            this.panel1 = new ZvitColorPanel();
            this.ulvLeft = new UltraListView();
            this.ultraLabel55 = new ZvitColorLabel();
            this.ultraLabel54 = new UltraLabel();
            this.umtxtKodRozMer = new UltraMaskedEdit();
            this.uceOrgType = new UltraComboEditor();
            this.ultraLabel56 = new UltraLabel();
            this.utxtProfRisk = new UltraTextEditor();
            this.ultraLabel57 = new UltraLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraLabel58 = new UltraLabel();
            this.edBankFinId = new UltraTextEditor();
            this.ultraTabPageControl9 = new UltraTabPageControl();
            this.ultraLabel59 = new UltraLabel();
            this.cbIsOrgGov = new UltraCheckEditor();
            this.ultraLabel60 = new UltraLabel();
            this.cbGovDept = new UltraTextEditor();
            this.cbGovType = new UltraTextEditor();
            this.utxtKtvkName = new UltraTextEditor();
            this.utxtKtvkCode = new UltraTextEditor();
            this.ultraLabel61 = new UltraLabel();
            this.utxtMainOrgName = new UltraTextEditor();
            this.ultraLabel62 = new UltraLabel();
            this.ucheDept = new UltraCheckEditor();
            this.ultraLabel63 = new UltraLabel();
            this.edBankFinType = new UltraTextEditor();
            this.ultraLabel64 = new UltraLabel();
            this.ultraTabPageControl10 = new UltraTabPageControl();
            this.fdmuOneDS = new FDMUDS();
            this.fdmuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fdmufilBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl11 = new UltraTabPageControl();
            this.ultraPanel3 = new UltraPanel();
            this.ultraPanel5 = new UltraPanel();
            this.ultraTabKPD = new UltraTabControl();
            this.ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
            this.pUSTATUT = new UltraTabPageControl();
            this.pUEMIS = new UltraTabPageControl();
            this.pUVIPIS = new UltraTabPageControl();
            this.pUZAST = new UltraTabPageControl();
            this.ultraPanel4 = new UltraPanel();
            this.ultraGroupBox17 = new UltraGroupBox();
            this.ultraLabel111 = new UltraLabel();
            this.etKPDPREC = new UltraTextEditor();
            this.ultraLabel108 = new UltraLabel();
            this.etKPDVAL = new UltraTextEditor();
            this.eHASKPD = new UltraCheckEditor();
            this.ultraLabel114 = new UltraLabel();
            this.ultraCheckEditor1 = new UltraCheckEditor();
            this.ultraLabel113 = new UltraLabel();
            this.eKPDTYP = new UltraTextEditor();
            this.ultraLabel112 = new UltraLabel();
            this.pUGUPR = new UltraTabPageControl();
            this.pUHOLD = new UltraTabPageControl();
            this.pUPUPR = new UltraTabPageControl();
            this.GridUVIPIS = new UltraGrid();
            this.fdmuUVIPISbs = new System.Windows.Forms.BindingSource(this.components);
            this.GridUZAST = new UltraGrid();
            this.fdmuUZASTbS = new System.Windows.Forms.BindingSource(this.components);
            this.GridUGUPR = new UltraGrid();
            this.fdmuUGUPRbS = new System.Windows.Forms.BindingSource(this.components);
            this.GridUHOLD = new UltraGrid();
            this.fdmuUHOLDbS = new System.Windows.Forms.BindingSource(this.components);
            this.GridUPUPR = new UltraGrid();
            this.fdmuUPUPRbS = new System.Windows.Forms.BindingSource(this.components);
            this.fdmuUSTATUTbS = new System.Windows.Forms.BindingSource(this.components);
            this.GridUSTATUT = new UltraGrid();
            this.fdmuUEMISbS = new System.Windows.Forms.BindingSource(this.components);
            this.GridUEMIS = new UltraGrid();
            this.ultraTabPageControl17 = new UltraTabPageControl();
            this.ultraPanel6 = new UltraPanel();
            this.fdmuUCHREDbS = new System.Windows.Forms.BindingSource(this.components);
            this.ultraTabPageControl18 = new UltraTabPageControl();
            this.ultraPanel7 = new UltraPanel();
            this.ugHDOCH = new UltraGrid();
            this.fdmuHDOCHbS = new System.Windows.Forms.BindingSource(this.components);
            this.ugUCHRED = new UltraGrid();
            this.ultraTabPageControl12 = new UltraTabPageControl();
            this.ultraGroupBox18 = new UltraGroupBox();
            this.ugbMngNpf = new UltraGroupBox();
            this.ugbRegInfNpf = new UltraGroupBox();
            this.ugbBnkNpf = new UltraGroupBox();
            this.scGenInfNpf = new System.Windows.Forms.SplitContainer();
            this.utxtRegNumDRFU = new UltraTextEditor();
            this.utxtRegNumFU = new UltraTextEditor();
            this.utxtAdrNpf = new UltraTextEditor();
            this.utxtEdrpouNpf = new UltraTextEditor();
            this.utxtKVEDNameNpf = new UltraTextEditor();
            this.utxtKVEDNumNpf = new UltraTextEditor();
            this.ultraLabel127 = new UltraLabel();
            this.ultraLabel128 = new UltraLabel();
            this.ultraLabel129 = new UltraLabel();
            this.ultraLabel130 = new UltraLabel();
            this.ultraLabel131 = new UltraLabel();
            this.ultraLabel132 = new UltraLabel();
            this.ultraLabel134 = new UltraLabel();
            this.ultraLabel135 = new UltraLabel();
            this.ultraLabel136 = new UltraLabel();
            this.ultraLabel137 = new UltraLabel();
            this.ultraLabel138 = new UltraLabel();
            this.utxtWebSiteNpf = new UltraTextEditor();
            this.utxtEmailNpf = new UltraTextEditor();
            this.utxtFaxNpf = new UltraTextEditor();
            this.utxtTelNumNpf = new UltraTextEditor();
            this.utxtTelCodeNpf = new UltraTextEditor();
            this.udteDateRegFU = new UltraDateTimeEditor();
            this.utxtIPNMng = new UltraTextEditor();
            this.utxtPIBMng = new UltraTextEditor();
            this.ultraLabel123 = new UltraLabel();
            this.ultraLabel124 = new UltraLabel();
            this.utxtFromRegNpf = new UltraTextEditor();
            this.utxtSNRegNpf = new UltraTextEditor();
            this.ultraLabel122 = new UltraLabel();
            this.ultraLabel121 = new UltraLabel();
            this.ultraLabel120 = new UltraLabel();
            this.utxtAdrBnkNpf = new UltraTextEditor();
            this.utxtNameBnkNpf = new UltraTextEditor();
            this.utxtAccNumNpf = new UltraTextEditor();
            this.utxtMFOBnkNpf = new UltraTextEditor();
            this.utxtEdrpouBnkNpf = new UltraTextEditor();
            this.ultraLabel119 = new UltraLabel();
            this.ultraLabel118 = new UltraLabel();
            this.ultraLabel117 = new UltraLabel();
            this.ultraLabel116 = new UltraLabel();
            this.ultraLabel115 = new UltraLabel();
            this.uceNameNpf = new UltraComboEditor();
            this.ultraLabel133 = new UltraLabel();
            this.npfBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.udteDateRegNpf = new UltraDateTimeEditor();
            this.utxtOrgPrForm = new UltraTextEditor();
            this.ultraPanel2 = new UltraPanel();
            this.ultraPanel10 = new UltraPanel();
            this.ultraGroupBox7 = new UltraGroupBox();
            this.ultraLabel67 = new UltraLabel();
            this.ultraGroupBox8 = new UltraGroupBox();
            this.eDOC_ZEM = new UltraTextEditor();
            this.ultraLabel68 = new UltraLabel();
            this.ultraLabel69 = new UltraLabel();
            this.ultraLabel70 = new UltraLabel();
            this.ultraLabel71 = new UltraLabel();
            this.ultraLabel72 = new UltraLabel();
            this.eDATE_ZEM = new UltraDateTimeEditor();
            this.eORGAN_ZEM = new UltraTextEditor();
            this.eORDER_ZEM = new UltraTextEditor();
            this.eSERIA_ZEM = new UltraTextEditor();
            this.eZEM_DIL = new UltraTextEditor();
            this.eNOMAINO = new UltraCheckEditor();
            this.ultraLabel74 = new UltraLabel();
            this.eSIZEDERGPART = new UltraTextEditor();
            this.ultraGroupBox9 = new UltraGroupBox();
            this.ePLUS_REZON = new UltraTextEditor();
            this.ultraLabel75 = new UltraLabel();
            this.ultraLabel76 = new UltraLabel();
            this.ultraLabel77 = new UltraLabel();
            this.ePLUS_DATE = new UltraDateTimeEditor();
            this.ePLUS_DOCUM = new UltraTextEditor();
            this.eCHANGESTATUS = new UltraTextEditor();
            this.eKPD = new UltraCheckEditor();
            this.ultraGroupBox10 = new UltraGroupBox();
            this.ultraLabel66 = new UltraLabel();
            this.ultraLabel73 = new UltraLabel();
            this.eKPDVAL = new UltraTextEditor();
            this.eKPDPREC = new UltraTextEditor();
            this.eISREZID = new UltraCheckEditor();
            this.eISOREN2 = new UltraCheckEditor();
            this.eISOREND = new UltraCheckEditor();
            this.ultraLabel83 = new UltraLabel();
            this.eSTATE_PR = new UltraTextEditor();
            this.ultraLabel87 = new UltraLabel();
            this.ultraGroupBox11 = new UltraGroupBox();
            this.ultraLabel78 = new UltraLabel();
            this.eSTATE_MON_NO = new UltraTextEditor();
            this.eSTATE_MON_DATE = new UltraDateTimeEditor();
            this.ultraLabel80 = new UltraLabel();
            this.eMONOPOLIST = new UltraCheckEditor();
            this.ultraGroupBox12 = new UltraGroupBox();
            this.eSTATE_ST_DATE = new UltraDateTimeEditor();
            this.ultraLabel79 = new UltraLabel();
            this.eSTATE_ST_NO = new UltraTextEditor();
            this.ultraLabel81 = new UltraLabel();
            this.eSTRATEG = new UltraCheckEditor();
            this.ePOGOD = new UltraCheckEditor();
            this.eISMAL = new UltraCheckEditor();
            this.ultraGroupBox13 = new UltraGroupBox();
            this.eSTATE_BANKRUPT_PRO = new UltraTextEditor();
            this.eSTATE_BANKRUPT = new UltraTextEditor();
            this.eBankrProc = new UltraLabel();
            this.eNumSprava = new UltraLabel();
            this.ultraLabel84 = new UltraLabel();
            this.eSTATE_BUNKRUPT_NO = new UltraTextEditor();
            this.eSTATE_BUNKRUPT_DATE = new UltraDateTimeEditor();
            this.ultraLabel85 = new UltraLabel();
            this.eBUDJ = new UltraCheckEditor();
            this.eIS_BALANC = new UltraCheckEditor();
            this.uPanelDelFlag = new UltraPanel();
            this.eDEL_FLAG = new UltraCheckEditor();
            this.ultraPanel8 = new UltraPanel();
            this.eUPOVNORG = new UltraTextEditor();
            this.ultraTextEditor1 = new UltraTextEditor();
            this.eTELP = new UltraTextEditor();
            this.ultraLabel65 = new UltraLabel();
            this.eISRANGENPP = new UltraCheckEditor();
            this.eFIL = new UltraTextEditor();
            this.ePRIMITKA = new UltraTextEditor();
            this.eRANGENPP = new UltraTextEditor();
            this.eKER_POS = new UltraTextEditor();
            this.eKER_FIO = new UltraTextEditor();
            this.ultraLabel110 = new UltraLabel();
            this.ultraLabel109 = new UltraLabel();
            this.ultraLabel107 = new UltraLabel();
            this.ultraLabel106 = new UltraLabel();
            this.ultraLabel99 = new UltraLabel();
            this.ultraLabel98 = new UltraLabel();
            this.eARCHIVE = new UltraTextEditor();
            this.ultraLabel82 = new UltraLabel();
            this.ultraGroupBox16 = new UltraGroupBox();
            this.ultraGroupBox15 = new UltraGroupBox();
            this.eDATE_REG = new UltraTextEditor();
            this.ultraLabel102 = new UltraLabel();
            this.eDOC_REG = new UltraTextEditor();
            this.ultraLabel103 = new UltraLabel();
            this.ultraGroupBox14 = new UltraGroupBox();
            this.ultraLabel100 = new UltraLabel();
            this.eDOC_REG2 = new UltraTextEditor();
            this.eDATE_REG2 = new UltraDateTimeEditor();
            this.ultraLabel101 = new UltraLabel();
            this.eMAIN_NAM = new UltraTextEditor();
            this.eMAIN_ZKPO = new UltraTextEditor();
            this.ultraLabel105 = new UltraLabel();
            this.ultraLabel104 = new UltraLabel();
            this.eKOATUU = new UltraTextEditor();
            this.eKFV = new UltraTextEditor();
            this.eKVED = new UltraTextEditor();
            this.eKOPFG = new UltraTextEditor();
            this.eKODU = new UltraTextEditor();
            this.ultraLabel97 = new UltraLabel();
            this.ultraLabel96 = new UltraLabel();
            this.ultraLabel95 = new UltraLabel();
            this.ultraLabel94 = new UltraLabel();
            this.ultraLabel93 = new UltraLabel();
            this.eADR = new UltraTextEditor();
            this.ultraLabel92 = new UltraLabel();
            this.eIND = new UltraTextEditor();
            this.ultraLabel91 = new UltraLabel();
            this.eNAM_DKS = new UltraTextEditor();
            this.ultraLabel90 = new UltraLabel();
            this.eNAM = new UltraTextEditor();
            this.ultraLabel89 = new UltraLabel();
            this.eZKPO = new UltraTextEditor();
            this.ultraLabel88 = new UltraLabel();
            this.ultraLabel86 = new UltraLabel();
            this.ultraComboEditor1 = new UltraComboEditor();
            this.eUPEREDANO_KODU = new UltraTextEditor();
            this.ultraLabSOL_ODU = new UltraLabel();
            this.ultraLabel139 = new UltraLabel();
            this.eDEL_DOCUM = new UltraTextEditor();
            this.ultraLabel126 = new UltraLabel();
            this.eDEL_DATE = new UltraDateTimeEditor();
            this.eDEL_REZON = new UltraTextEditor();
            this.ultraLabel125 = new UltraLabel();
            this.eDEL_CLAS = new UltraTextEditor();
            this.ultraLabel140 = new UltraLabel();
            this.utxtPFUOGU = new UltraTextEditor();
            this.ultraLabel141 = new UltraLabel();
            this.ultraGroupBox19 = new UltraGroupBox();
            this.ultraLabel142 = new UltraLabel();
            this.ultraLabel143 = new UltraLabel();
            this.ume1Half = new UltraMaskedEdit();
            this.ume2Half = new UltraMaskedEdit();
            this.ultraGroupBox20 = new UltraGroupBox();
            this.utxtTInspFin = new UltraTextEditor();
            this.ultraLabel144 = new UltraLabel();
            this.utxtTInspNum = new UltraTextEditor();
            this.ultraLabel145 = new UltraLabel();
            this.ultraTabPageControl13 = new UltraTabPageControl();
            this.primGrp = new UltraGroupBox();
            this.ultraLabel147 = new UltraLabel();
            this.ultraLabel146 = new UltraLabel();
            this.utPrTaxSys = new UltraTextEditor();
            this.utPrEdPlase = new UltraTextEditor();
            this.rdSYSVALbs = new System.Windows.Forms.BindingSource(this.components);
            this.upnlVO = new UltraPanel();
            this.upnlIndFOP = new UltraPanel();
            this.uchIndFOP = new UltraCheckEditor();
            this.ultraLabel149 = new UltraLabel();
            this.utxtOrgMain = new UltraTextEditor();
            this.ultraLabel148 = new UltraLabel();
            this.ultraGroupBox21 = new UltraGroupBox();
            this.uneMFOFss = new UltraNumericEditor();
            this.ultraLabel151 = new UltraLabel();
            this.ultraLabel150 = new UltraLabel();
            this.utxtAccFss = new UltraTextEditor();
            this.utxtFSSNAME = new UltraTextEditor();
            this.ultraLabel43 = new UltraLabel();
            this.ultraLabel49 = new UltraLabel();
            this.utxtNeschVip = new UltraTextEditor();
            this.ultraGroupBox22 = new UltraGroupBox();
            this.ultraTabPageControl14 = new UltraTabPageControl();
            this.StampNaklImgRemoveBtn = new SimpleButton();
            this.picBoxNaklStamp = new UltraPictureBox();
            this.ubNNStamp = new SimpleButton();
            this.ubStamp = new SimpleButton();
            this.ubDirSign = new SimpleButton();
            this.ubBuhSign = new SimpleButton();
            this.ultraLabel152 = new UltraLabel();
            this.zvitColorLabel1 = new ZvitColorLabel();
            this.ultraLabel153 = new UltraLabel();
            this.utxtRahPDV = new UltraTextEditor();
            this.ultraTabPageControl15 = new UltraTabPageControl();
            this.ugOrgHistory = new UltraGrid();
            this.orgHistoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
            this._UCOrg_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._UCOrg_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._UCOrg_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._UCOrg_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.ultraPanel9 = new UltraPanel();
            this.ubUpdateEDKData = new SimpleButton();
            this.ultraLabel154 = new UltraLabel();
            this.ucheUseMainName = new UltraCheckEditor();
            this.ultraGroupBox23 = new UltraGroupBox();
            this.utxtFSSUNAME = new UltraTextEditor();
            this.ultraLabel158 = new UltraLabel();
            this.uteFSSUACCNUM = new UltraTextEditor();
            this.ultraLabel155 = new UltraLabel();
            this.ultraLabel156 = new UltraLabel();
            this.ultraLabel157 = new UltraLabel();
            this.utxtFSSUACC = new UltraTextEditor();
            this.utxtFSSUMFO = new UltraTextEditor();
            this.utxtFSSUBANKNAME = new UltraTextEditor();
            this.ultraLabel159 = new UltraLabel();
            this.ugbExcise = new UltraGroupBox();
            this.utxtExciseNum = new UltraTextEditor();
            this.utxtExciseName = new UltraTextEditor();
            this.ultraLabel164 = new UltraLabel();
            this.ultraLabel165 = new UltraLabel();
            this.utxtPatronymBoss = new UltraTextEditor();
            this.ultraLabel161 = new UltraLabel();
            this.utxtNameBoss = new UltraTextEditor();
            this.ultraLabel160 = new UltraLabel();
            this.utxtPatronymBuh = new UltraTextEditor();
            this.ultraLabel162 = new UltraLabel();
            this.utxtNameBuh = new UltraTextEditor();
            this.ultraLabel163 = new UltraLabel();
            this.utxtLastnameBuh = new UltraTextEditor();
            this.utxtLastnameBoss = new UltraTextEditor();
            this.ulbIsRateExcise = new UltraLabel();
            this.ucheIsRateVat = new UltraCheckEditor();
            this.ucheIsRateExcise = new UltraCheckEditor();
            this.ulbIsRateVat = new UltraLabel();
            this.utxtRateExcise = new UltraTextEditor();
            this.ulbRateExcise = new UltraLabel();
            this.utxtRateVat = new UltraTextEditor();
            this.ulbRateVat = new UltraLabel();
            this.ultraGroupBox24 = new UltraGroupBox();
            this.ultraLabel166 = new UltraLabel();
            this.uteLEICode = new UltraTextEditor();
            this.ultraTabPageControl16 = new UltraTabPageControl();
            this.ubLogoLoad = new SimpleButton();
            this.LogoImgRemoveBtn = new SimpleButton();
            this.ultraPictureBox3 = new UltraPictureBox();
            this.ultraLabel167 = new UltraLabel();
            this.uteKS = new UltraTextEditor();
            this.ultraLabel168 = new UltraLabel();
            this.ulactsonbasis = new UltraLabel();
            this.utactsonbasis = new UltraTextEditor();
            this.utxtKATOTTG = new UltraTextEditor();
            this.utxtKATOTTGName = new UltraTextEditor();
            this.katottgLabel = new UltraLabel();
            this.ultraCheckEditorOZNKODIF = new UltraCheckEditor();
            this.ultraCheckEditorOZNKOAT = new UltraCheckEditor();
            this.ultraCheckEditorUserImages = new UltraCheckEditor();
            this.SuspendLayout();

            // The data sources over the card's data sets.
            this.orgBindingSource.DataSource = this.orgOneDS;
            this.orgBindingSource.DataMember = "ORG";
            this.adrbindingSource.DataSource = this.orgOneDS;
            this.adrbindingSource.DataMember = "ORGADR";
            this.bnkbindingSource.DataSource = this.orgOneDS;
            this.bnkbindingSource.DataMember = "ORGBNK";
            this.fndbindingSource.DataSource = this.orgOneDS;
            this.fndbindingSource.DataMember = "ORGFND";
            this.lcnbindingSource.DataSource = this.orgOneDS;
            this.lcnbindingSource.DataMember = "HBLICENSE";
            this.npfBindingSource.DataSource = this.orgOneDS;
            this.npfBindingSource.DataMember = "ORGNPF";
            this.orgHistoryBindingSource.DataSource = this.orgOneDS;
            this.orgHistoryBindingSource.DataMember = "ORGHISTORY";
            this.fdmuBindingSource.DataSource = this.fdmuOneDS;
            this.fdmuBindingSource.DataMember = "FDMU_CP";
            this.fdmufilBindingSource.DataSource = this.fdmuOneDS;
            this.fdmufilBindingSource.DataMember = "FDMU_CUR_FIL";
            this.fdmuUSTATUTbS.DataSource = this.fdmuOneDS;
            this.fdmuUSTATUTbS.DataMember = "FDMU_USTATUT";
            this.fdmuUEMISbS.DataSource = this.fdmuOneDS;
            this.fdmuUEMISbS.DataMember = "FDMU_UEMIS";
            this.fdmuUVIPISbs.DataSource = this.fdmuOneDS;
            this.fdmuUVIPISbs.DataMember = "FDMU_UVIPIS";
            this.fdmuUZASTbS.DataSource = this.fdmuOneDS;
            this.fdmuUZASTbS.DataMember = "FDMU_UZAST";
            this.fdmuUGUPRbS.DataSource = this.fdmuOneDS;
            this.fdmuUGUPRbS.DataMember = "FDMU_UGUPR";
            this.fdmuUHOLDbS.DataSource = this.fdmuOneDS;
            this.fdmuUHOLDbS.DataMember = "FDMU_UHOLD";
            this.fdmuUPUPRbS.DataSource = this.fdmuOneDS;
            this.fdmuUPUPRbS.DataMember = "FDMU_UPUPR";
            this.fdmuHDOCHbS.DataSource = this.fdmuOneDS;
            this.fdmuHDOCHbS.DataMember = "FDMU_HDOCH";
            this.fdmuUCHREDbS.DataSource = this.fdmuOneDS;
            this.fdmuUCHREDbS.DataMember = "FDMU_UCHRED";
            this.ugAddresses.DataSource = this.adrbindingSource;
            this.ugRRs.DataSource = this.bnkbindingSource;
            this.ugFounders.DataSource = this.fndbindingSource;
            this.ugLicense.DataSource = this.lcnbindingSource;
            this.ugOrgHistory.DataSource = this.orgHistoryBindingSource;
            this.GridUSTATUT.DataSource = this.fdmuUSTATUTbS;
            this.GridUEMIS.DataSource = this.fdmuUEMISbS;
            this.GridUVIPIS.DataSource = this.fdmuUVIPISbs;
            this.GridUZAST.DataSource = this.fdmuUZASTbS;
            this.GridUGUPR.DataSource = this.fdmuUGUPRbS;
            this.GridUHOLD.DataSource = this.fdmuUHOLDbS;
            this.GridUPUPR.DataSource = this.fdmuUPUPRbS;
            this.ugHDOCH.DataSource = this.fdmuHDOCHbS;
            this.ugUCHRED.DataSource = this.fdmuUCHREDbS;

            // The editors of the state registry (eXXX) show the column XXX of its current row.
            foreach (System.Data.DataColumn column in this.fdmuOneDS.FDMU_CP.Columns)
                BindRegistryEditor(column.ColumnName);

            // The general page: the organisation's code and branch code (checked as the pair EDRPOU, DEPT) and its short
            // and full names, and its tax office (required by the save's check, chosen by its button), its form of property
            // and organisational-legal form (chosen from their books), bound to its ORG row.
            UltraLabel lblFiliya = new UltraLabel();
            this.ultraLabel1.Text = "Код ЄДРПОУ:";
            lblFiliya.Text = "Код філії:";
            this.ultraLabel2.Text = "Скорочена назва:";
            this.ultraLabel4.Text = "Повна назва:";
            this.ultraLabel18.Text = "Податкова інспекція:";
            Control[][] general = {
                new Control[] { this.ultraLabel1, this.utxtEdprou },
                new Control[] { lblFiliya, this.utxtFIliyaCode },
                new Control[] { this.ultraLabel2, this.utxtShortName },
                new Control[] { this.ultraLabel4, this.utxtFullName },
                new Control[] { this.ultraLabel18, this.utxtTInsp },
                new Control[] { new UltraLabel { Text = "Форма власності:" }, this.utxtFormProperty },
                new Control[] { new UltraLabel { Text = "Організаційно-правова форма:" }, this.utxtOrgPrForm } };
            // The registration page: the pension fund's payer category, its office's code and name (required by the save's check).
            this.ultraLabel23.Text = "Категорія платника:";
            this.ultraLabel21.Text = "Код управління ПФУ:";
            Control[][] registration = {
                new Control[] { this.ultraLabel23, this.utxtPayerCat },
                new Control[] { this.ultraLabel21, this.utxtPFUCODE },
                new Control[] { new UltraLabel { Text = "Управління ПФУ:" }, this.utxtTELDANEXCodeName } };
            // The management page: the head's code, names and post (required by the save's check, which also writes the
            // full names from them) and the chief accountant's code and names.
            this.ultraLabel34.Text = "Код керівника:";
            this.ultraLabel35.Text = "Прізвище:";
            this.ultraLabel160.Text = "Ім'я:";
            this.ultraLabel36.Text = "Посада:";
            Control[][] management = {
                new Control[] { this.ultraLabel34, this.utxtCodeBoss },
                new Control[] { this.ultraLabel35, this.utxtLastnameBoss },
                new Control[] { this.ultraLabel160, this.utxtNameBoss },
                new Control[] { new UltraLabel { Text = "По батькові:" }, this.utxtPatronymBoss },
                new Control[] { this.ultraLabel36, this.utxtPositionBOSS },
                new Control[] { new UltraLabel { Text = "Код головного бухгалтера:" }, this.utxtCodeBuh },
                new Control[] { new UltraLabel { Text = "Прізвище бухгалтера:" }, this.utxtLastnameBuh },
                new Control[] { new UltraLabel { Text = "Ім'я бухгалтера:" }, this.utxtNameBuh },
                new Control[] { new UltraLabel { Text = "По батькові бухгалтера:" }, this.utxtPatronymBuh } };
            // The classification page: the territory's code (KATOTTG) and the main kind of activity (KVED), required.
            this.katottgLabel.Text = "КАТОТТГ:";
            this.ultraLabel46.Text = "КВЕД:";
            Control[][] classification = {
                new Control[] { this.katottgLabel, this.utxtKATOTTG },
                new Control[] { this.ultraLabel46, this.utxtKvedCode },
                new Control[] { new UltraLabel { Text = "Вид діяльності:" }, this.utxtKvedName } };
            foreach (var page in new[] { Tuple.Create(this.ultraTabPageControl1, general), Tuple.Create(this.ultraTabPageControl2, registration),
                Tuple.Create(this.ultraTabPageControl5, management), Tuple.Create(this.ultraTabPageControl7, classification) })
                for (int i = 0; i < page.Item2.Length; i++)
                {
                    page.Item2[i][0].SetBounds(10, 14 + 30 * i, 160, 22);
                    page.Item2[i][1].SetBounds(180, 10 + 30 * i, 420, 22);
                    page.Item1.Controls.Add(page.Item2[i][0]);
                    page.Item1.Controls.Add(page.Item2[i][1]);
                }
            this.utxtEdprou.DataBindings.Add("Text", this.orgBindingSource, "EDRPOU", true);
            this.utxtFIliyaCode.DataBindings.Add("Text", this.orgBindingSource, "DEPT", true);
            this.utxtShortName.DataBindings.Add("Text", this.orgBindingSource, "SHORTNAME", true);
            this.utxtFullName.DataBindings.Add("Text", this.orgBindingSource, "NAME", true);
            this.utxtTInsp.DataBindings.Add("Text", this.orgBindingSource, "TAXINSPNAME", true);
            this.utxtFormProperty.DataBindings.Add("Text", this.orgBindingSource, "PROPERTYNAME", true);
            this.utxtOrgPrForm.DataBindings.Add("Text", this.orgBindingSource, "ORGLEGALNAME", true);
            this.utxtPayerCat.DataBindings.Add("Text", this.orgBindingSource, "PLATNAME", true);
            this.utxtPFUCODE.DataBindings.Add("Text", this.orgBindingSource, "PFUNUM", true);
            this.utxtTELDANEXCodeName.DataBindings.Add("Text", this.orgBindingSource, "PFUNAME", true);
            this.utxtCodeBoss.DataBindings.Add("Text", this.orgBindingSource, "LEADINDTAX", true);
            this.utxtLastnameBoss.DataBindings.Add("Text", this.orgBindingSource, "LEADLASTNAME", true);
            this.utxtNameBoss.DataBindings.Add("Text", this.orgBindingSource, "LEADNAME", true);
            this.utxtPatronymBoss.DataBindings.Add("Text", this.orgBindingSource, "LEADPATRONYM", true);
            this.utxtPositionBOSS.DataBindings.Add("Text", this.orgBindingSource, "LEADPOS", true);
            this.utxtCodeBuh.DataBindings.Add("Text", this.orgBindingSource, "CHIEFACCINDTAX", true);
            this.utxtLastnameBuh.DataBindings.Add("Text", this.orgBindingSource, "CHIEFACCLASTNAME", true);
            this.utxtNameBuh.DataBindings.Add("Text", this.orgBindingSource, "CHIEFACCNAME", true);
            this.utxtPatronymBuh.DataBindings.Add("Text", this.orgBindingSource, "CHIEFACCPATRONYM", true);
            this.utxtKATOTTG.DataBindings.Add("Text", this.orgBindingSource, "KATOTTG", true);
            this.utxtKvedCode.DataBindings.Add("Text", this.orgBindingSource, "KVEDNUM", true);
            this.utxtKvedName.DataBindings.Add("Text", this.orgBindingSource, "KVEDNAME", true);

            // The tab control with its pages, the left list of its sections, the grids on the pages.
            UltraTabPageControl[] pages = { this.ultraTabPageControl1, this.ultraTabPageControl2, this.ultraTabPageControl3, this.ultraTabPageControl4, this.ultraTabPageControl5, this.ultraTabPageControl6, this.ultraTabPageControl7, this.ultraTabPageControl8, this.ultraTabPageControl9, this.ultraTabPageControl10, this.ultraTabPageControl11, this.ultraTabPageControl12, this.ultraTabPageControl13, this.ultraTabPageControl14, this.ultraTabPageControl15, this.ultraTabPageControl16, this.ultraTabPageControl17, this.ultraTabPageControl18 };
            this.utcOrg.Controls.Add(this.ultraTabSharedControlsPage1);
            for (int i = 0; i < pages.Length; i++)
            {
                UltraTab tab = this.utcOrg.Tabs.Add(i.ToString(), SectionCaption(i));
                this.utcOrg.Controls.Add(pages[i]);
                tab.TabPage = pages[i];
                this.ulvLeft.Items.Add(i.ToString(), SectionCaption(i));
            }
            // The sections that the constructor shows only where their conditions hold (the state registry's four with
            // its module in the licence, the pension fund's in the reports' program) start hidden.
            foreach (string key in new[] { "9", "10", "11", "12", "13" })
                this.ulvLeft.Items[key].Visible = false;
            this.utcOrg.Dock = DockStyle.Fill;
            this.ulvLeft.Dock = DockStyle.Fill;
            this.ulvLeft.ItemActivated += new ItemActivatedEventHandler(this.UlvLeftItemActivated);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Width = 200;
            this.ultraLabel55.Dock = DockStyle.Top;
            this.panel1.Controls.Add(this.ulvLeft);
            this.panel1.Controls.Add(this.ultraLabel55);
            PlaceGrid(this.ugAddresses, this.ultraTabPageControl3);
            PlaceGrid(this.ugRRs, this.ultraTabPageControl4);
            PlaceGrid(this.ugFounders, this.ultraTabPageControl6);
            PlaceGrid(this.ugLicense, this.ultraTabPageControl8);
            PlaceGrid(this.ugOrgHistory, this.ultraTabPageControl17);
            this.ultraTabKPD.Dock = DockStyle.Fill;
            this.ultraTabKPD.Controls.Add(this.ultraTabSharedControlsPage2);
            this.ultraTabKPD.Controls.Add(this.pUSTATUT);
            this.ultraTabKPD.Tabs.Add("pUSTATUT", "Статут").TabPage = this.pUSTATUT;
            PlaceGrid(this.GridUSTATUT, this.pUSTATUT);
            this.ultraTabKPD.Controls.Add(this.pUEMIS);
            this.ultraTabKPD.Tabs.Add("pUEMIS", "Емісія").TabPage = this.pUEMIS;
            PlaceGrid(this.GridUEMIS, this.pUEMIS);
            this.ultraTabKPD.Controls.Add(this.pUVIPIS);
            this.ultraTabKPD.Tabs.Add("pUVIPIS", "Виписка").TabPage = this.pUVIPIS;
            PlaceGrid(this.GridUVIPIS, this.pUVIPIS);
            this.ultraTabKPD.Controls.Add(this.pUZAST);
            this.ultraTabKPD.Tabs.Add("pUZAST", "Застава").TabPage = this.pUZAST;
            PlaceGrid(this.GridUZAST, this.pUZAST);
            this.ultraTabKPD.Controls.Add(this.pUGUPR);
            this.ultraTabKPD.Tabs.Add("pUGUPR", "Органи управління").TabPage = this.pUGUPR;
            PlaceGrid(this.GridUGUPR, this.pUGUPR);
            this.ultraTabKPD.Controls.Add(this.pUHOLD);
            this.ultraTabKPD.Tabs.Add("pUHOLD", "Холдинг").TabPage = this.pUHOLD;
            PlaceGrid(this.GridUHOLD, this.pUHOLD);
            this.ultraTabKPD.Controls.Add(this.pUPUPR);
            this.ultraTabKPD.Tabs.Add("pUPUPR", "Підприємства управління").TabPage = this.pUPUPR;
            PlaceGrid(this.GridUPUPR, this.pUPUPR);
            this.ultraTabPageControl11.Controls.Add(this.ultraTabKPD);

            // The toolbar of the card: add, edit and delete act on the grid of the page shown.
            this.tbManager.DockWithinContainer = this;
            UltraToolbar toolbar = new UltraToolbar("UltraToolbar1");
            this.tbManager.Toolbars.Add(toolbar);
            string[] captions = { "Додати", "Змінити", "Видалити" }; // a tool shows its key where it has no caption
            string[] keys = { "btnAdd", "btnEdit", "btnDelete" };
            for (int i = 0; i < keys.Length; i++)
            {
                ButtonTool tool = new ButtonTool(keys[i]);
                tool.SharedProps.Caption = captions[i];
                this.tbManager.Tools.Add(tool);
                toolbar.Tools.AddTool(keys[i]);
            }
            this.tbManager.ToolClick += new ToolClickEventHandler(this.TbManagerToolClick);

            // The reference-book editors: "show" opens the book, "del" clears the value.
            this.utxtBusinessType.ButtonsRight.Add(new EditorButton("show"));
            this.utxtDerkomstat.ButtonsRight.Add(new EditorButton("show"));
            this.utxtDkcpfrName.ButtonsRight.Add(new EditorButton("show"));
            this.utxtFinance.ButtonsRight.Add(new EditorButton("show"));
            this.utxtFormProperty.ButtonsRight.Add(new EditorButton("show"));
            this.utxtKoatuu.ButtonsRight.Add(new EditorButton("show"));
            this.utxtKtvkName.ButtonsRight.Add(new EditorButton("show"));
            this.utxtKvedName.ButtonsRight.Add(new EditorButton("show"));
            this.utxtKvkName.ButtonsRight.Add(new EditorButton("show"));
            this.utxtOrgManage.ButtonsRight.Add(new EditorButton("show"));
            this.utxtOrgPrForm.ButtonsRight.Add(new EditorButton("show"));
            this.utxtOrgan.ButtonsRight.Add(new EditorButton("show"));
            this.utxtPayerCat.ButtonsRight.Add(new EditorButton("show"));
            this.utxtSysTax.ButtonsRight.Add(new EditorButton("show"));
            this.utxtTELDANEXCodeName.ButtonsRight.Add(new EditorButton("show"));
            this.utxtTInsp.ButtonsRight.Add(new EditorButton("show"));
            this.utxtcenterZay.ButtonsRight.Add(new EditorButton("show"));
            this.utxtKoatuu.ButtonsRight.Add(new EditorButton("del"));
            this.utxtTELDANEXCodeName.ButtonsRight.Add(new EditorButton("del"));
            this.utxtPayerCat.ButtonsRight.Add(new EditorButton("del"));

            // The handlers of the other pieces, wired to the controls their names give.
            this.ugRRs.DoubleClickCell += new DoubleClickCellEventHandler(this.UgRRsDoubleClickCell);
            this.ugAddresses.DoubleClickCell += new DoubleClickCellEventHandler(this.UgAddressesDoubleClickCell);
            this.ugFounders.DoubleClickCell += new DoubleClickCellEventHandler(this.UgFoundersDoubleClickCell);
            this.ugOrgHistory.DoubleClickRow += new DoubleClickRowEventHandler(this.ugOrgHistory_DoubleClickRow);
            this.utxtOrgan.EditorButtonClick += new EditorButtonEventHandler(this.UtxtOrganEditorButtonClick);
            this.utxtFormProperty.EditorButtonClick += new EditorButtonEventHandler(this.UtxtFormPropertyEditorButtonClick);
            this.utxtOrgPrForm.EditorButtonClick += new EditorButtonEventHandler(this.UtxtOrgPrFormEditorButtonClick);
            this.utxtBusinessType.EditorButtonClick += new EditorButtonEventHandler(this.UtxtBusinessTypeEditorButtonClick);
            this.utxtFinance.EditorButtonClick += new EditorButtonEventHandler(this.UtxtFinanceEditorButtonClick);
            this.utxtKtvkName.EditorButtonClick += new EditorButtonEventHandler(this.UtxtKtvkNameEditorButtonClick);
            this.utxtDerkomstat.EditorButtonClick += new EditorButtonEventHandler(this.UtxtDerkomstatEditorButtonClick);
            this.utxtcenterZay.EditorButtonClick += new EditorButtonEventHandler(this.UtxtcenterZayEditorButtonClick);
            this.utxtTELDANEXCodeName.EditorButtonClick += new EditorButtonEventHandler(this.UtxtTeldanexCodeNameEditorButtonClick);
            this.utxtPayerCat.EditorButtonClick += new EditorButtonEventHandler(this.UtxtPayerCatEditorButtonClick);
            this.utxtPayerCat.ValueChanged += new EventHandler(this.utxtPayerCat_ValueChanged);
            this.utxtSysTax.EditorButtonClick += new EditorButtonEventHandler(this.UtxtSysTaxEditorButtonClick);
            this.utxtOrgManage.EditorButtonClick += new EditorButtonEventHandler(this.UtxtOrgManageEditorButtonClick);
            this.utxtTInsp.EditorButtonClick += new EditorButtonEventHandler(this.UtxtTInspEditorButtonClick);
            this.utxtKvedName.EditorButtonClick += new EditorButtonEventHandler(this.UtxtKvedNameEditorButtonClick);
            this.utxtDkcpfrName.EditorButtonClick += new EditorButtonEventHandler(this.UtxtDkcpfrNameEditorButtonClick);
            this.utxtKvkName.EditorButtonClick += new EditorButtonEventHandler(this.UtxtKvkNameEditorButtonClick);
            this.Load += new EventHandler(this.UcOrgLoad);

            this.Controls.Add(this.utcOrg);
            this.Controls.Add(this.panel1);
            this.Name = "UCOrg";
            this.ResumeLayout(false);
        }

        /// <summary>The caption of the card's section of index i (its page in utcOrg).</summary>
        private static string SectionCaption(int i)
        {
            switch (i)
            {
                case 0: return "Загальні відомості";
                case 1: return "Реєстрація";
                case 2: return "Адреси";
                case 3: return "Банківські рахунки";
                case 4: return "Керівництво";
                case 5: return "Засновники";
                case 6: return "Класифікація";
                case 7: return "Ліцензії";
                case 8: return "Повернення ПДВ";
                case 9: return "ЄДРПОУ: картка";
                case 10: return "ЄДРПОУ: управління";
                case 11: return "ЄДРПОУ: засновники";
                case 12: return "ЄДРПОУ: дочірні";
                case 13: return "Недержавний пенсійний фонд";
                case 14: return "Первинні документи";
                case 15: return "Корпорація";
                case 16: return "Історія в ЄДК";
                case 17: return "Додатково";
                default: return i.ToString();
            }
        }

        private static void PlaceGrid(UltraGrid grid, Control page)
        {
            grid.Dock = DockStyle.Fill;
            page.Controls.Add(grid);
        }

        /// <summary>The editor eXXX of the state registry shows the column XXX of the registry's current row.</summary>
        private void BindRegistryEditor(string column)
        {
            System.Reflection.FieldInfo field = typeof(UCOrg).GetField("e" + column, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            Control editor = field == null ? null : field.GetValue(this) as Control;
            if (editor is UltraCheckEditor)
                editor.DataBindings.Add("Checked", this.fdmuBindingSource, column, true);
            else if (editor is UltraDateTimeEditor)
                editor.DataBindings.Add("Value", this.fdmuBindingSource, column, true);
            else if (editor != null)
                editor.DataBindings.Add("Text", this.fdmuBindingSource, column, true);
        }

        /// <summary>A section chosen in the left list shows its page.</summary>
        private void UlvLeftItemActivated(object sender, ItemActivatedEventArgs e)
        {
            if (e.Item != null && this.utcOrg.Tabs.Exists(e.Item.Key))
                this.utcOrg.SelectedTab = this.utcOrg.Tabs[e.Item.Key];
        }

        private void TbManagerToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btnAdd":
                    this.TsbtnAddClick(sender, EventArgs.Empty);
                    break;
                case "btnEdit":
                    this.TsbtnEditClick(sender, EventArgs.Empty);
                    break;
                case "btnDelete":
                    this.TsbtnDeleteClick(sender, EventArgs.Empty);
                    break;
            }
        }
    }
}
