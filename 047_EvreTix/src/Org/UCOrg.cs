/*
 * Holds the state of a partial WinForms UserControl that shows organisation data across tabs. The
 * state covers two region-code constants, strings and flags that track edits, five GridController
 * instances, a main-window reference, an RTF system-value table with its flag, EDK tab constants,
 * static mail and spec-op flags, and the organisation id. It also holds the Infragistics and
 * DevExpress editors, two typed datasets and the BindingSources that make up the form. The
 * ToolboxItem(false) and DesignTimeVisible(false) attributes keep the control out of the designer
 * toolbox and out of design-time component listings. Because it implements ITabUserControl,
 * ITabUserControl2 and ITabUserControl6, it can be used wherever any of those tab-control
 * interfaces is expected.
 */
using DevExpress.XtraEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Org
{
    /// <summary>
    /// Вкладка с информацией об организации
    /// </summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCOrg : UserControl, ITabUserControl2, ITabUserControl, ITabUserControl6
    {
        /// <summary>
        /// Fixed six-character code for Kyiv, declared as a string rather than a number so it is
        /// matched as text. Any leading characters are kept exactly as written.
        /// </summary>
        const string KyivCode = "150308";
        /// <summary>
        /// Companion code for Sevastopol, kept in the same string form as KyivCode so both can be
        /// checked against the same field in the same way.
        /// </summary>
        const string SevastopolCode = "150309";
        /// <summary>
        /// Readonly and without an initializer, so it is false unless a constructor assigns it.
        /// After construction it cannot change for the life of this control.
        /// </summary>
        readonly bool _setModified;
        /// <summary>
        /// Current EDRPOU text. As a string field with no initializer it stays null until first
        /// assigned, so any comparison against it has to allow for null.
        /// </summary>
        string _currEdrpou;
        /// <summary>
        /// Current branch code text. Like _currEdrpou, it is null until assigned.
        /// </summary>
        string _currFiliya;
        /// <summary>
        /// Explicitly starts false, the same value a bool field gets by default, and it is not
        /// readonly, so it can be switched after construction.
        /// </summary>
        bool isVatRet = false;        

        #region Controller
        /// <summary>
        /// The four grid controllers declared here are readonly, so each can be assigned only in a
        /// field initializer or a constructor. The controller objects therefore stay the same for
        /// as long as the control exists, though their own state may still change.
        /// </summary>
        readonly GridController _gridCtrlAdr;
        readonly GridController _gridCtrlRr;
        readonly GridController _gridCtrlFnd;
        readonly GridController _gridCtrlLcn;

        /// <summary>
        /// A separate readonly grid controller with the same lifetime rule as the four above. The
        /// form also declares ugOrgHistory and orgHistoryBindingSource.
        /// </summary>
        readonly GridController _GridControllerHistory;

        /// <summary>
        /// Readonly reference to the hosting main window, fixed once the control is constructed.
        /// </summary>
        readonly IMainWindow _mainWindow;
        /// <summary>
        /// Current short-name text, null until assigned, in the same way as the other _curr fields.
        /// </summary>
        private string _currShortName;
        #endregion

        #region RTF відправка
        /// <summary>
        /// Typed RTFDocDS table of system values, null until assigned. The table object can be
        /// replaced at any time because the field is not readonly.
        /// </summary>
        private RTFDocDS.RDSYSVALSDataTable _RtfSysVal;
        /// <summary>
        /// Starts false. It sits beside _RtfSysVal so the two can be read together when deciding
        /// whether a row in that table came from this control.
        /// </summary>
        private bool _RtfSysValRowCreated;
        #endregion
        // Признак использования упрощенных фильтров для профриска при ручном вводе
        private bool profRiskFillingCheckEnabled = false;
        #region ВидимістьЗакладокЄДК

        /// <summary>
        /// Compile-time identifier for the EDK tab. As a const, every use of it is replaced by the
        /// literal value when compiled.
        /// </summary>
        private const int EDK_TAB_ID = 16;
        /// <summary>
        /// Change flag for EDK data. It starts false and can be set by any member of the control.
        /// </summary>
        private bool _EDKDataChanged;
        /// <summary>
        /// Compile-time string key, compared as ordinary text wherever it is used.
        /// </summary>
        private const string SETK_DESIGN = "design";

        #endregion

        #region История изменения адреса
        /// <summary>
        /// Static, so one value is shared by every UCOrg instance. Setting it from one open control
        /// is seen by all the others, and creating a new control does not reset it.
        /// </summary>
        static bool _HistoryQuerySentByMail;
        /// <summary>
        /// Also static and shared across all instances in the same way as _HistoryQuerySentByMail,
        /// so it keeps its last value for the life of the application domain.
        /// </summary>
        static bool _CannotUseSpecOp;
        #endregion

        #region Загрузка данных

        /// <summary>
        /// Public mutable field, so callers can read and write it directly, with no property logic
        /// in between. It is 0 until set.
        /// </summary>
        public long IdOrg;
        /// <summary>
        /// Private flag that starts false. It sits next to IdOrg under the same data-loading region
        /// heading.
        /// </summary>
        bool isJur;

        #endregion

        #region Елементи форми

        /// <summary>
        /// Designer-standard container that holds the non-visual components created for this
        /// control.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Main tab control for the form. The shared-controls page declared next holds controls
        /// shown on every tab, and the page controls after it each hold one tab's content.
        /// </summary>
        private UltraTabControl utcOrg;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGroupBox ugbedrpou;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraGroupBox ugbStateReg;
        private UltraGroupBox ugbDPI;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraLabel ulblJur;
        private UltraLabel ultraLabel10;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel17;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel20;
        private UltraLabel ultraLabel19;
        private UltraLabel ultraLabel18;
        /// <summary>
        /// From here on the Ultra text editors, combo editors, check editors and masked edits are
        /// the input fields of the form, each usually paired with an UltraLabel declared nearby.
        /// </summary>
        private UltraTextEditor utxtFIliyaCode;
        private UltraTextEditor utxtFullName;
        private UltraTextEditor utxtEnglishName;
        private UltraTextEditor utxtShortName;
        /// <summary>
        /// The only editor in this group declared as ZvitReqTextEditor rather than a plain
        /// UltraTextEditor.
        /// </summary>
        private ZvitReqTextEditor utxtEdprou;
        private UltraTextEditor utxtStatePart;
        private UltraTextEditor utxtOrgManage;
        private UltraTextEditor utxtFinance;
        private UltraTextEditor utxtBusinessType;
        private UltraCheckEditor ucheJur;
        /// <summary>
        /// Standard WinForms DateTimePicker, unlike the UltraDateTimeEditor controls used elsewhere
        /// on the form. Its Value is a non-nullable DateTime, so it always holds some date.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpRegDate;
        /// <summary>
        /// Same WinForms picker type as dtpRegDate, with the same rule that a date value is always
        /// present.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDateRegInDPI;
        private UltraTextEditor utxtFormProperty;
        private UltraTextEditor utxtOrgan;
        private UltraTextEditor utxtCertificateName;
        private UltraTextEditor utxtCertNum;
        private UltraTextEditor utxtPayTaxNum;
        private UltraTextEditor utxtTInsp;
        private UltraTextEditor utxtRegNum;
        private UltraGroupBox ugbPersonification;
        private UltraGroupBox ugbMain;
        private UltraLabel ultraLabel26;
        private UltraLabel ultraLabel25;
        private UltraLabel ultraLabel24;
        private UltraLabel ultraLabel23;
        private UltraLabel ultraLabel22;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel27;
        private UltraCheckEditor ucbeprivilege;
        private UltraTextEditor utxtTELDANEXCodeName;
        private UltraTextEditor utxtSysTax;
        private UltraTextEditor utxtPayerCat;
        private UltraTextEditor utxtRegCodeInTELDANEX;
        private UltraTextEditor utxtPFUCODE;
        /// <summary>
        /// Combo editor, so its value comes from a list of items rather than free text.
        /// </summary>
        private UltraComboEditor ucomboPerson;
        /// <summary>
        /// The address, RR and founders grids declared here sit alongside the adr and fnd binding
        /// sources declared later.
        /// </summary>
        private UltraGrid ugAddresses;
        private UltraGrid ugRRs;
        private UltraGroupBox ultraGroupBox2;
        private UltraGroupBox ultraGroupBox4;
        private UltraLabel ultraLabel31;
        private UltraLabel ultraLabel32;
        private UltraLabel ultraLabel33;
        private UltraGroupBox ultraGroupBox1;
        private UltraGroupBox ultraGroupBox3;
        private UltraLabel ultraLabel30;
        private UltraLabel ultraLabel29;
        private UltraLabel ultraLabel28;
        private UltraLabel ultraLabel34;
        private UltraTextEditor utxtPositionBuh;
        private UltraTextEditor utxtCodeBuh;
        private UltraLabel ultraLabel37;
        private UltraLabel ultraLabel38;
        private UltraLabel ultraLabel39;
        private UltraTextEditor utxtPhoneOBu;
        private UltraTextEditor utxtPhoneHBu;
        private UltraTextEditor utxtPhoneWBu;
        private UltraTextEditor utxtPositionBOSS;
        private UltraTextEditor utxtCodeBoss;
        private UltraLabel ultraLabel36;
        private UltraLabel ultraLabel35;
        private UltraTextEditor utxtPhoneOB;
        private UltraTextEditor utxtPhoneHB;
        private UltraTextEditor utxtPhoneRB;
        private UltraGrid ugFounders;
        private UltraGroupBox ultraGroupBox5;
        private UltraLabel ultraLabel42;
        private UltraLabel ultraLabel41;
        private UltraLabel koatuuLabel;
        private UltraTextEditor utxtcenterZay;
        private UltraTextEditor utxtKvedName;
        private UltraTextEditor utxtKvedCode;
        private UltraTextEditor utxtDkcpfrName;
        private UltraTextEditor utxtVikWater;
        private UltraTextEditor utxtbezrob;
        private UltraTextEditor utxtSocStrah;
        private UltraTextEditor utxtKoatuu;
        private UltraLabel ultraLabel47;
        private UltraLabel ultraLabel46;
        private UltraLabel ultraLabel45;
        private UltraLabel ultraLabel44;
        /// <summary>
        /// Typed OrgDS dataset instance. The org, bnk, adr, fnd and lcn binding sources declared
        /// after it hold BindingSource objects that editors and grids can bind through.
        /// </summary>
        private OrgDS orgOneDS;
        private System.Windows.Forms.BindingSource orgBindingSource;
        private System.Windows.Forms.BindingSource bnkbindingSource;
        private System.Windows.Forms.BindingSource adrbindingSource;
        private System.Windows.Forms.BindingSource fndbindingSource;
        private UltraLabel ultraLabel50;
        private UltraTextEditor utxtKvkName;
        private UltraTextEditor utxtKvkCode;
        /// <summary>
        /// Masked editor, so typed input is constrained by an input mask rather than being free
        /// text.
        /// </summary>
        private UltraMaskedEdit umtxtStatCapital;
        private UltraTextEditor utxtKoatuuCode;
        /// <summary>
        /// First of two UltraToolbarsManager instances on the control. The four
        /// _ClientArea_Toolbars_Dock_Area fields below are its dock areas, one for each edge of the
        /// client area.
        /// </summary>
        private UltraToolbarsManager tbManager;
        private System.Windows.Forms.BindingSource lcnbindingSource;
        private UltraGroupBox ultraGroupBox6;
        private UltraPanel ultraPanel1;
        /// <summary>
        /// Left, right, top and bottom dock areas for tbManager. Each edge needs its own dock area
        /// for toolbars to dock there.
        /// </summary>
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Name and tax-number fields for another person, each paired with its own label.
        /// </summary>
        private UltraTextEditor utxtPIBOtherPerson;
        private UltraTextEditor utxtIPNOtherPerson;
        private UltraLabel ulblPIBOtherPerson;
        private UltraLabel ulblIPNOtherPerson;
        /// <summary>
        /// Grid declared near lcnbindingSource.
        /// </summary>
        private UltraGrid ugLicense;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraLabel ultraLabel51;
        /// <summary>
        /// Picture boxes for images, each with a DevExpress SimpleButton that is declared
        /// separately and sits alongside it.
        /// </summary>
        private UltraPictureBox PictureBox_Buh;
        private UltraPictureBox ultraPictureBox1;
        private UltraLabel ultraLabel52;
        private UltraPictureBox ultraPictureBox2;
        private UltraLabel ultraLabel53;
        /// <summary>
        /// DevExpress SimpleButton controls, mixed with Infragistics controls on the same form.
        /// </summary>
        private SimpleButton WizardBtn;
        private SimpleButton BuhImgRemoveBtn;
        private SimpleButton StampImgRemoveBtn;
        private SimpleButton DirImgRemoveBtn;
        private UltraTextEditor utxtDerkomstat;
        private UltraLabel ultraLabel48;
        /// <summary>
        /// Branch code in TELDANEX, entered through a masked editor rather than a plain text box.
        /// </summary>
        private UltraMaskedEdit utxtFiliyaCodeinTELDANEX;
        /// <summary>
        /// Custom Zvit panel and list view, with a ZvitColorLabel declared right after them.
        /// </summary>
        private ZvitColorPanel panel1;
        private UltraListView ulvLeft;
        private ZvitColorLabel ultraLabel55;
        private UltraLabel ultraLabel54;
        /// <summary>
        /// Masked editor for the KodRozMer value.
        /// </summary>
        private UltraMaskedEdit umtxtKodRozMer;
        /// <summary>
        /// Combo editor for the organisation type, so its value is picked from items.
        /// </summary>
        private UltraComboEditor uceOrgType;
        private UltraLabel ultraLabel56;
        private UltraTextEditor utxtProfRisk;
        private UltraLabel ultraLabel57;
        private System.Windows.Forms.Panel panel2;
        private UltraLabel ultraLabel58;
        private UltraTextEditor edBankFinId;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraLabel ultraLabel59;
        private UltraCheckEditor cbIsOrgGov;
        private UltraLabel ultraLabel60;
        private UltraTextEditor cbGovDept;
        private UltraTextEditor cbGovType;
        private UltraTextEditor utxtKtvkName;
        private UltraTextEditor utxtKtvkCode;
        private UltraLabel ultraLabel61;
        private UltraTextEditor utxtMainOrgName;
        private UltraLabel ultraLabel62;
        private UltraCheckEditor ucheDept;
        private UltraLabel ultraLabel63;
        private UltraTextEditor edBankFinType;
        private UltraLabel ultraLabel64;
        private UltraTabPageControl ultraTabPageControl10;
        /// <summary>
        /// Second typed dataset, of type FDMUDS. The many fdmu binding sources declared after it
        /// can bind the grids to its data.
        /// </summary>
        private FDMUDS fdmuOneDS;
        private System.Windows.Forms.BindingSource fdmuBindingSource;
        private System.Windows.Forms.BindingSource fdmufilBindingSource;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel5;
        /// <summary>
        /// Nested tab control with its own shared-controls page. It holds the STATUT, EMIS, VIPIS,
        /// ZAST, GUPR, HOLD and PUPR pages declared around it.
        /// </summary>
        private UltraTabControl ultraTabKPD;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl pUSTATUT;
        private UltraTabPageControl pUEMIS;
        private UltraTabPageControl pUVIPIS;
        private UltraTabPageControl pUZAST;
        private UltraPanel ultraPanel4;
        private UltraGroupBox ultraGroupBox17;
        private UltraLabel ultraLabel111;
        private UltraTextEditor etKPDPREC;
        private UltraLabel ultraLabel108;
        private UltraTextEditor etKPDVAL;
        private UltraCheckEditor eHASKPD;
        private UltraLabel ultraLabel114;
        private UltraCheckEditor ultraCheckEditor1;
        private UltraLabel ultraLabel113;
        private UltraTextEditor eKPDTYP;
        private UltraLabel ultraLabel112;
        private UltraTabPageControl pUGUPR;
        private UltraTabPageControl pUHOLD;
        private UltraTabPageControl pUPUPR;
        /// <summary>
        /// Each grid on the nested tab pages is declared next to a BindingSource with a matching
        /// suffix: VIPIS, ZAST, GUPR, HOLD, PUPR, STATUT and EMIS.
        /// </summary>
        private UltraGrid GridUVIPIS;
        private System.Windows.Forms.BindingSource fdmuUVIPISbs;
        private UltraGrid GridUZAST;
        private System.Windows.Forms.BindingSource fdmuUZASTbS;
        private UltraGrid GridUGUPR;
        private System.Windows.Forms.BindingSource fdmuUGUPRbS;
        private UltraGrid GridUHOLD;
        private System.Windows.Forms.BindingSource fdmuUHOLDbS;
        private UltraGrid GridUPUPR;
        private System.Windows.Forms.BindingSource fdmuUPUPRbS;
        private System.Windows.Forms.BindingSource fdmuUSTATUTbS;
        private UltraGrid GridUSTATUT;
        private System.Windows.Forms.BindingSource fdmuUEMISbS;
        private UltraGrid GridUEMIS;
        private UltraTabPageControl ultraTabPageControl17;
        private UltraPanel ultraPanel6;
        private System.Windows.Forms.BindingSource fdmuUCHREDbS;
        private UltraTabPageControl ultraTabPageControl18;
        private UltraPanel ultraPanel7;
        /// <summary>
        /// The HDOCH and UCHRED grids are each declared next to a binding source with a matching
        /// name.
        /// </summary>
        private UltraGrid ugHDOCH;
        private System.Windows.Forms.BindingSource fdmuHDOCHbS;
        private UltraGrid ugUCHRED;
        private UltraTabPageControl ultraTabPageControl12;
        private UltraGroupBox ultraGroupBox18;
        private UltraGroupBox ugbMngNpf;
        private UltraGroupBox ugbRegInfNpf;
        private UltraGroupBox ugbBnkNpf;
        /// <summary>
        /// Standard WinForms SplitContainer that divides the general-information area into two
        /// resizable panels.
        /// </summary>
        private System.Windows.Forms.SplitContainer scGenInfNpf;
        private UltraTextEditor utxtRegNumDRFU;
        private UltraTextEditor utxtRegNumFU;
        private UltraTextEditor utxtAdrNpf;
        private UltraTextEditor utxtEdrpouNpf;
        private UltraTextEditor utxtKVEDNameNpf;
        private UltraTextEditor utxtKVEDNumNpf;
        private UltraLabel ultraLabel127;
        private UltraLabel ultraLabel128;
        private UltraLabel ultraLabel129;
        private UltraLabel ultraLabel130;
        private UltraLabel ultraLabel131;
        private UltraLabel ultraLabel132;
        private UltraLabel ultraLabel134;
        private UltraLabel ultraLabel135;
        private UltraLabel ultraLabel136;
        private UltraLabel ultraLabel137;
        private UltraLabel ultraLabel138;
        private UltraTextEditor utxtWebSiteNpf;
        private UltraTextEditor utxtEmailNpf;
        private UltraTextEditor utxtFaxNpf;
        private UltraTextEditor utxtTelNumNpf;
        private UltraTextEditor utxtTelCodeNpf;
        /// <summary>
        /// Infragistics date editors used on this tab, unlike the WinForms pickers declared earlier
        /// on the form.
        /// </summary>
        private UltraDateTimeEditor udteDateRegFU;
        private UltraTextEditor utxtIPNMng;
        private UltraTextEditor utxtPIBMng;
        private UltraLabel ultraLabel123;
        private UltraLabel ultraLabel124;
        private UltraTextEditor utxtFromRegNpf;
        private UltraTextEditor utxtSNRegNpf;
        private UltraLabel ultraLabel122;
        private UltraLabel ultraLabel121;
        private UltraLabel ultraLabel120;
        private UltraTextEditor utxtAdrBnkNpf;
        private UltraTextEditor utxtNameBnkNpf;
        private UltraTextEditor utxtAccNumNpf;
        private UltraTextEditor utxtMFOBnkNpf;
        private UltraTextEditor utxtEdrpouBnkNpf;
        private UltraLabel ultraLabel119;
        private UltraLabel ultraLabel118;
        private UltraLabel ultraLabel117;
        private UltraLabel ultraLabel116;
        private UltraLabel ultraLabel115;
        /// <summary>
        /// Combo editor for the NPF name, declared next to npfBindingSource.
        /// </summary>
        private UltraComboEditor uceNameNpf;
        private UltraLabel ultraLabel133;
        /// <summary>
        /// Binding source declared alongside the NPF editors.
        /// </summary>
        private System.Windows.Forms.BindingSource npfBindingSource;
        private UltraDateTimeEditor udteDateRegNpf;
        private UltraTextEditor utxtOrgPrForm;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel10;
        private UltraGroupBox ultraGroupBox7;
        private UltraLabel ultraLabel67;
        private UltraGroupBox ultraGroupBox8;
        /// <summary>
        /// The e-prefixed editors from here on are the fields of one tab, grouped into several
        /// UltraGroupBox sections.
        /// </summary>
        private UltraTextEditor eDOC_ZEM;
        private UltraLabel ultraLabel68;
        private UltraLabel ultraLabel69;
        private UltraLabel ultraLabel70;
        private UltraLabel ultraLabel71;
        private UltraLabel ultraLabel72;
        private UltraDateTimeEditor eDATE_ZEM;
        private UltraTextEditor eORGAN_ZEM;
        private UltraTextEditor eORDER_ZEM;
        private UltraTextEditor eSERIA_ZEM;
        private UltraTextEditor eZEM_DIL;
        private UltraCheckEditor eNOMAINO;
        private UltraLabel ultraLabel74;
        private UltraTextEditor eSIZEDERGPART;
        private UltraGroupBox ultraGroupBox9;
        private UltraTextEditor ePLUS_REZON;
        private UltraLabel ultraLabel75;
        private UltraLabel ultraLabel76;
        private UltraLabel ultraLabel77;
        private UltraDateTimeEditor ePLUS_DATE;
        private UltraTextEditor ePLUS_DOCUM;
        private UltraTextEditor eCHANGESTATUS;
        private UltraCheckEditor eKPD;
        private UltraGroupBox ultraGroupBox10;
        private UltraLabel ultraLabel66;
        private UltraLabel ultraLabel73;
        private UltraTextEditor eKPDVAL;
        private UltraTextEditor eKPDPREC;
        private UltraCheckEditor eISREZID;
        private UltraCheckEditor eISOREN2;
        private UltraCheckEditor eISOREND;
        private UltraLabel ultraLabel83;
        private UltraTextEditor eSTATE_PR;
        private UltraLabel ultraLabel87;
        private UltraGroupBox ultraGroupBox11;
        private UltraLabel ultraLabel78;
        private UltraTextEditor eSTATE_MON_NO;
        private UltraDateTimeEditor eSTATE_MON_DATE;
        private UltraLabel ultraLabel80;
        private UltraCheckEditor eMONOPOLIST;
        private UltraGroupBox ultraGroupBox12;
        private UltraDateTimeEditor eSTATE_ST_DATE;
        private UltraLabel ultraLabel79;
        private UltraTextEditor eSTATE_ST_NO;
        private UltraLabel ultraLabel81;
        private UltraCheckEditor eSTRATEG;
        private UltraCheckEditor ePOGOD;
        private UltraCheckEditor eISMAL;
        private UltraGroupBox ultraGroupBox13;
        private UltraTextEditor eSTATE_BANKRUPT_PRO;
        private UltraTextEditor eSTATE_BANKRUPT;
        private UltraLabel eBankrProc;
        private UltraLabel eNumSprava;
        private UltraLabel ultraLabel84;
        private UltraTextEditor eSTATE_BUNKRUPT_NO;
        private UltraDateTimeEditor eSTATE_BUNKRUPT_DATE;
        private UltraLabel ultraLabel85;
        private UltraCheckEditor eBUDJ;
        private UltraCheckEditor eIS_BALANC;
        /// <summary>
        /// Panel hosting the eDEL_FLAG check editor declared right after it.
        /// </summary>
        private UltraPanel uPanelDelFlag;
        private UltraCheckEditor eDEL_FLAG;
        private UltraPanel ultraPanel8;
        private UltraTextEditor eUPOVNORG;
        private UltraTextEditor ultraTextEditor1;
        private UltraTextEditor eTELP;
        private UltraLabel ultraLabel65;
        private UltraCheckEditor eISRANGENPP;
        private UltraTextEditor eFIL;
        private UltraTextEditor ePRIMITKA;
        private UltraTextEditor eRANGENPP;
        private UltraTextEditor eKER_POS;
        private UltraTextEditor eKER_FIO;
        private UltraLabel ultraLabel110;
        private UltraLabel ultraLabel109;
        private UltraLabel ultraLabel107;
        private UltraLabel ultraLabel106;
        private UltraLabel ultraLabel99;
        private UltraLabel ultraLabel98;
        private UltraTextEditor eARCHIVE;
        private UltraLabel ultraLabel82;
        private UltraGroupBox ultraGroupBox16;
        private UltraGroupBox ultraGroupBox15;
        private UltraTextEditor eDATE_REG;
        private UltraLabel ultraLabel102;
        private UltraTextEditor eDOC_REG;
        private UltraLabel ultraLabel103;
        private UltraGroupBox ultraGroupBox14;
        private UltraLabel ultraLabel100;
        private UltraTextEditor eDOC_REG2;
        private UltraDateTimeEditor eDATE_REG2;
        private UltraLabel ultraLabel101;
        private UltraTextEditor eMAIN_NAM;
        private UltraTextEditor eMAIN_ZKPO;
        private UltraLabel ultraLabel105;
        private UltraLabel ultraLabel104;
        private UltraTextEditor eKOATUU;
        private UltraTextEditor eKFV;
        private UltraTextEditor eKVED;
        private UltraTextEditor eKOPFG;
        private UltraTextEditor eKODU;
        private UltraLabel ultraLabel97;
        private UltraLabel ultraLabel96;
        private UltraLabel ultraLabel95;
        private UltraLabel ultraLabel94;
        private UltraLabel ultraLabel93;
        private UltraTextEditor eADR;
        private UltraLabel ultraLabel92;
        private UltraTextEditor eIND;
        private UltraLabel ultraLabel91;
        private UltraTextEditor eNAM_DKS;
        private UltraLabel ultraLabel90;
        private UltraTextEditor eNAM;
        private UltraLabel ultraLabel89;
        private UltraTextEditor eZKPO;
        private UltraLabel ultraLabel88;
        private UltraLabel ultraLabel86;
        /// <summary>
        /// Unnamed-style combo editor, so its value comes from a list of items.
        /// </summary>
        private UltraComboEditor ultraComboEditor1;
        private UltraTextEditor eUPEREDANO_KODU;
        private UltraLabel ultraLabSOL_ODU;
        private UltraLabel ultraLabel139;
        private UltraTextEditor eDEL_DOCUM;
        private UltraLabel ultraLabel126;
        private UltraDateTimeEditor eDEL_DATE;
        private UltraTextEditor eDEL_REZON;
        private UltraLabel ultraLabel125;
        private UltraTextEditor eDEL_CLAS;
        private UltraLabel ultraLabel140;
        private UltraTextEditor utxtPFUOGU;
        private UltraLabel ultraLabel141;
        private UltraGroupBox ultraGroupBox19;
        private UltraLabel ultraLabel142;
        private UltraLabel ultraLabel143;
        /// <summary>
        /// Masked editors for the first and second halves, each paired with its own label.
        /// </summary>
        private UltraMaskedEdit ume1Half;
        private UltraMaskedEdit ume2Half;
        private UltraGroupBox ultraGroupBox20;
        private UltraTextEditor utxtTInspFin;
        private UltraLabel ultraLabel144;
        private UltraTextEditor utxtTInspNum;
        private UltraLabel ultraLabel145;
        private UltraTabPageControl ultraTabPageControl13;
        private UltraGroupBox primGrp;
        private UltraLabel ultraLabel147;
        private UltraLabel ultraLabel146;
        private UltraTextEditor utPrTaxSys;
        private UltraTextEditor utPrEdPlase;
        /// <summary>
        /// Binding source declared on the form, separate from the _RtfSysVal table field.
        /// </summary>
        private System.Windows.Forms.BindingSource rdSYSVALbs;
        /// <summary>
        /// Panels that host the individual-FOP check editor and the VO area.
        /// </summary>
        private UltraPanel upnlVO;
        private UltraPanel upnlIndFOP;
        private UltraCheckEditor uchIndFOP;
        private UltraLabel ultraLabel149;
        private UltraTextEditor utxtOrgMain;
        private UltraLabel ultraLabel148;
        private UltraGroupBox ultraGroupBox21;
        /// <summary>
        /// Numeric editor, so only numbers can be entered here, unlike the text editors used for
        /// the account and name.
        /// </summary>
        private UltraNumericEditor uneMFOFss;
        private UltraLabel ultraLabel151;
        private UltraLabel ultraLabel150;
        private UltraTextEditor utxtAccFss;
        private UltraTextEditor utxtFSSNAME;
        private UltraLabel ultraLabel43;
        private UltraLabel ultraLabel49;
        private UltraTextEditor utxtNeschVip;
        private UltraGroupBox ultraGroupBox22;
        private UltraTabPageControl ultraTabPageControl14;
        /// <summary>
        /// Remove button paired with the stamp picture box declared next to it.
        /// </summary>
        private SimpleButton StampNaklImgRemoveBtn;
        private UltraPictureBox picBoxNaklStamp;
        /// <summary>
        /// Load buttons for the stamp, director signature and accountant signature images, declared
        /// apart from their remove buttons.
        /// </summary>
        private SimpleButton ubNNStamp;
        private SimpleButton ubStamp;
        private SimpleButton ubDirSign;
        private SimpleButton ubBuhSign;
        private UltraLabel ultraLabel152;
        private ZvitColorLabel zvitColorLabel1;
        private UltraLabel ultraLabel153;
        private UltraTextEditor utxtRahPDV;
        private UltraTabPageControl ultraTabPageControl15;
        /// <summary>
        /// Grid declared next to orgHistoryBindingSource.
        /// </summary>
        private UltraGrid ugOrgHistory;
        private System.Windows.Forms.BindingSource orgHistoryBindingSource;
        /// <summary>
        /// Second UltraToolbarsManager on the control. The four _UCOrg_Toolbars_Dock_Area fields
        /// after it are its dock areas, kept separate from those of tbManager.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _UCOrg_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCOrg_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCOrg_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _UCOrg_Toolbars_Dock_Area_Top;
        private UltraPanel ultraPanel9;
        /// <summary>
        /// DevExpress button placed in ultraPanel9.
        /// </summary>
        private SimpleButton ubUpdateEDKData;
        private UltraLabel ultraLabel154;
        /// <summary>
        /// Check editor for using the main name.
        /// </summary>
        private UltraCheckEditor ucheUseMainName;
        private UltraGroupBox ultraGroupBox23;
        private UltraTextEditor utxtFSSUNAME;
        private UltraLabel ultraLabel158;
        /// <summary>
        /// FSSU bank details, each held in its own text editor.
        /// </summary>
        private UltraTextEditor uteFSSUACCNUM;
        private UltraLabel ultraLabel155;
        private UltraLabel ultraLabel156;
        private UltraLabel ultraLabel157;
        private UltraTextEditor utxtFSSUACC;
        private UltraTextEditor utxtFSSUMFO;
        private UltraTextEditor utxtFSSUBANKNAME;
        private UltraLabel ultraLabel159;
        private UltraGroupBox ugbExcise;
        /// <summary>
        /// Number and name fields for excise data, grouped inside ugbExcise.
        /// </summary>
        private UltraTextEditor utxtExciseNum;
        private UltraTextEditor utxtExciseName;
        private UltraLabel ultraLabel164;
        private UltraLabel ultraLabel165;
        /// <summary>
        /// Name, patronymic and last-name editors for the boss and the accountant, each with its
        /// own label.
        /// </summary>
        private UltraTextEditor utxtPatronymBoss;
        private UltraLabel ultraLabel161;
        private UltraTextEditor utxtNameBoss;
        private UltraLabel ultraLabel160;
        private UltraTextEditor utxtPatronymBuh;
        private UltraLabel ultraLabel162;
        private UltraTextEditor utxtNameBuh;
        private UltraLabel ultraLabel163;
        private UltraTextEditor utxtLastnameBuh;
        private UltraTextEditor utxtLastnameBoss;
        private UltraLabel ulbIsRateExcise;
        /// <summary>
        /// Check editors and rate text boxes for VAT and excise, each with its own label.
        /// </summary>
        private UltraCheckEditor ucheIsRateVat;
        private UltraCheckEditor ucheIsRateExcise;
        private UltraLabel ulbIsRateVat;
        private UltraTextEditor utxtRateExcise;
        private UltraLabel ulbRateExcise;
        private UltraTextEditor utxtRateVat;
        private UltraLabel ulbRateVat;
        private UltraGroupBox ultraGroupBox24;
        private UltraLabel ultraLabel166;
        /// <summary>
        /// Text editor for the LEI code.
        /// </summary>
        private UltraTextEditor uteLEICode;
        private UltraTabPageControl ultraTabPageControl16;
        /// <summary>
        /// Load and remove buttons and a picture box for the logo image.
        /// </summary>
        private SimpleButton ubLogoLoad;
        private SimpleButton LogoImgRemoveBtn;
        private UltraPictureBox ultraPictureBox3;
        private UltraLabel ultraLabel167;
        /// <summary>
        /// Text editor for KS, paired with ultraLabel168.
        /// </summary>
        private UltraTextEditor uteKS;
        private UltraLabel ultraLabel168;
        private UltraLabel ulactsonbasis;
        /// <summary>
        /// Text editor for acts-on-basis, declared with its label just above.
        /// </summary>
        private UltraTextEditor utactsonbasis;
        /// <summary>
        /// KATOTTG code and name fields, declared with katottgLabel.
        /// </summary>
        private UltraTextEditor utxtKATOTTG;
        private UltraTextEditor utxtKATOTTGName;
        private UltraLabel katottgLabel;
        /// <summary>
        /// Check editors for the OZNKODIF and OZNKOAT flags and for user images.
        /// </summary>
        private UltraCheckEditor ultraCheckEditorOZNKODIF;
        private UltraCheckEditor ultraCheckEditorOZNKOAT;
        private UltraCheckEditor ultraCheckEditorUserImages;

        #endregion
    }
}
