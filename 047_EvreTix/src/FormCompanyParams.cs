/*
 * Holds the state of a settings form derived from ZvitClientInterface.FormZBase: string keys for
 * its tab pages, typed data sets and parameter objects, flags, and the Infragistics and DevExpress
 * controls laid out on those pages. Beyond plain fields, it has a few small helpers. RD scales a
 * distance given at 96 DPI to the system DPI, reading that DPI once and caching it. BackConf
 * creates its BackupConfig on first use. BackupEx always yields CreateOnExitEx.AFTER_CLOSE_DOC.
 * UseAzureApp and UseGoogleApp read their check boxes each time they are evaluated.
 */
using System.Collections.Generic;
using System.ComponentModel;
using MELVILIA.Common;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using ZvitInterface;
using EvreTix.Adm;
using EvreTix.Backup;
using EvreTix.Org;
using MELVILIA;
using EvreTix.Signing;
using DevExpress.XtraEditors;

using Infragistics.Win.UltraWinListView;
using ZvitClientInterface.Backup;
using System.Security.Cryptography;


namespace EvreTix
{
    public partial class FormCompanyParams : ZvitClientInterface.FormZBase
    {
        /// <summary>
        /// Tab keys are compared as strings, so only the values matter. Several values differ from
        /// the constant names: TAB_DOCFLOW is "sdo1", TAB_SIUR is "propSIUR" and TAB_ADDITIONAL is
        /// "log".
        /// </summary>
        private const string TAB_COMMON = "common";
        private const string TAB_REP_SETTINGS = "rep_settings";
        private const string TAB_SIGNING = "signing";
        private const string TAB_CHECK_SIGN = "check_sign";
        private const string TAB_EMAIL = "email";
        private const string TAB_EMAILADD = "emailadd";
        private const string TAB_SPECOP = "specop";
        private const string TAB_PROXY = "proxy";
        private const string TAB_PDRZVIT = "pdrzvit";
        private const string TAB_CORP = "corp";
        private const string TAB_BACKUP = "backup";
        private const string TAB_DOCFLOW = "sdo1";
        /// <summary>
        /// Holds the same string as TAB_CHECK_SIGN, so comparing a key against either constant
        /// gives the same result.
        /// </summary>
        private const string TAB_CHECK = "check_sign";
        private const string TAB_PDF = "pdfparams";
        private const string TAB_SECURESIGN = "securesign";
        private const string TAB_SECURE = "secure";
        private const string TAB_NAKL_DEFAULTS = "nakl_defaults";
        private const string TAB_SIUR = "propSIUR";
        private const string TAB_SEVOVV = "sevovv";
        private const string TAB_NBUAPI = "nbuapi";
        private const string TAB_ADDITIONAL = "log";

        /// <summary>
        /// Typed table from ZvitData.SignSetDS (AllSettingsDataTable); it stays null until
        /// something assigns it.
        /// </summary>
        ZvitData.SignSetDS.AllSettingsDataTable signSettData;

        ZvitClientInterface.IMainWindow _MainWindow;

        bool _LockEMailChanged;
        int _LockDeptPrmChanged;
        bool isCorp;
        bool isVATRet;

        ZvitData.RTFDocDS _RTFDocSett;

        bool showOnSDOTAB;
        bool showProxyTab;
        bool showSigningTab;
        bool showCommonsTab;
        /// <summary>
        /// Backing field for BackConf. It is null until BackConf is first read, so code should go
        /// through the property rather than read this field directly.
        /// </summary>
        ZvitClientInterface.Backup.BackupConfig _backConf;
        /// <summary>
        /// Being readonly, this can be set only in its declaration or in a constructor. It stays
        /// fixed for the life of the form.
        /// </summary>
        readonly int AdministratorID;
        /// <summary>
        /// Zero is the "not yet read" marker for RD; GetSystemDPI fills both values through out
        /// parameters in one call.
        /// </summary>
        private int _DpiX = 0, _DpiY = 0;
        /// <summary>
        /// Converts a layout distance designed for 96 DPI into pixels at the horizontal system DPI.
        /// Example at 144 DPI: 10 * 144 = 1440, and 1440 / 96 = 15.0, which returns 15. At 96 DPI
        /// the distance comes back unchanged.
        /// </summary>
        public int RD(int distance)
        {
            // Only _DpiX is tested, so the system DPI is fetched on the first call and reused
            // afterwards. If the call leaves _DpiX at 0, it is fetched again on every call and RD
            // returns 0 for any distance.
            if (_DpiX == 0) MELVILIA.Common.WinApi.GetSystemDPI(out _DpiX, out _DpiY);
            // distance * _DpiX is an int product, divided as float, and the cast truncates toward
            // zero. At 120 DPI, 10 * 120 / 96 = 12.5 becomes 12, and -10 gives -12. The int
            // product can overflow only for very large distances.
            return (int)(distance * _DpiX / 96f);
        }
        private bool SomethingChanged;
        private UCSignSecure ucSignSecure;
        private Adm.UCSecure ucSecure;
        private ZvitData.MailAddrBookDS.MAILSERVERSRow mailRowS;
        /// <summary>
        /// Expression-bodied, so the value is not cached: it mirrors useAzureApp.Checked at the
        /// moment of reading. UseGoogleApp below works the same way with useGoogleCloudApp.
        /// </summary>
        private bool UseAzureApp => useAzureApp.Checked;
        private bool UseGoogleApp => useGoogleCloudApp.Checked;
        /// <summary>
        /// Parameter objects for the SEVOVV and NBU settings; both are null until assigned.
        /// </summary>
        private OrgSEVOVVPrm SEVOVVPrm;
        private OrgNBUPrm NBUPrm;
        private bool canNBURport;
        /// <summary>
        /// List of password text editors; it is null until assigned, so it must be created before
        /// items are added or it is enumerated.
        /// </summary>
        private List<Infragistics.Win.UltraWinEditors.UltraTextEditor> pwdFields;

        #region BackupConfig
        /// <summary>
        /// Lazily creates one BackupConfig and returns that same instance on every later read, so
        /// the result is never null and changes made through it persist on the form.
        /// </summary>
        private ZvitClientInterface.Backup.BackupConfig BackConf
        {
            get
            {
                if (_backConf == null)
                    _backConf = new ZvitClientInterface.Backup.BackupConfig();
                return _backConf;
            }
        }
        /// <summary>
        /// Returns CreateOnExitEx.AFTER_CLOSE_DOC on every read, whatever the form's other state.
        /// </summary>
        private CreateOnExitEx BackupEx
        {
            get
            {
                return
                    CreateOnExitEx.AFTER_CLOSE_DOC;
            }
        }
        #endregion
        private bool _IsSetOwner;
        private bool _SwinedBanned;

        /// <summary>
        /// Starts null; in the usual WinForms designer pattern this container collects components
        /// created for the form so they can be disposed with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabCtrlNotify;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edEMail;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        /// <summary>
        /// A plain bool kept among the control fields; it is state, not a control.
        /// </summary>
        private bool ceOAuth2Click;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private DevExpress.XtraEditors.SimpleButton btnRegSpOp;
        private Infragistics.Win.UltraWinListView.UltraListView lvNav;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edMainOrgAddr;
        private Infragistics.Win.Misc.UltraLabel ultraLabel16;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSendToMainOrg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.Misc.UltraGroupBox gpbDeptDept;
        private Infragistics.Win.Misc.UltraGroupBox gpbDeptMain;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbAutoSendKVTToMain;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbRcvChildReps;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor cbDeptPdr;
        private Infragistics.Win.Misc.UltraLabel ultraLabel60;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor edMainXchgCert;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyLogin;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyPwd;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utEdProxyUrl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor unEdProxyPort;
        private DevExpress.XtraEditors.SimpleButton uBtCheckProxyConnection;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbCorpDuplReps;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel24;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbCorpAutoCreateAbsentOrg;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbCorpUpdateOrgs;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbCorpSendKvt2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcMail;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbClearMBox;
        private DevExpress.XtraEditors.SimpleButton btMailTest;
        private DevExpress.XtraEditors.SimpleButton btnCheckMail;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMailUseFolders;
        private UCSignSettings ucSignSettings;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseOSCP;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseCrl;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox6;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel ultraFormattedLinkLabel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEdAuthorization;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceA10nSettings;
        private DevExpress.XtraEditors.SimpleButton ubCheckAllAddresses;
        private Infragistics.Win.Misc.UltraLabel ultraLabel37;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceBreakDomain;
        private Infragistics.Win.Misc.UltraLabel ultraLabel38;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteDomainName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1CPath;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdCheckForNewPatches;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl17;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdUseShortCurrency;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowNewReps;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCheckEditorPrintDokRek;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneFetchRowCountRNN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdSendPartnerIfReg;
        private Infragistics.Win.Misc.UltraLabel ulblAttention;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uTEdDstDir;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdSaveOnExit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSaveBackup;
        private Infragistics.Win.Misc.UltraGroupBox ugbBackUp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel36;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneCountStor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheStorBackUps;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePathToBackUps;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucheEnableBackUp;
        private Infragistics.Win.Misc.UltraPanel upnl1C;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSdo2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdAskPassword;
        private DevExpress.XtraEditors.SimpleButton ultraButtonClearPath;
        private Infragistics.Win.Misc.UltraLabel ultraLabel35;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMultisend;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdCheckTELDANEXSend;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkEdSetAllUser;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbShowChildInPacks;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceSavePwd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCheckSigner;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePrintNumberPageRNN;
        private Infragistics.Win.Misc.UltraGroupBox ugbAutonumParams;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor cntNumber;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSuffix;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor utePrefix;
        private Infragistics.Win.Misc.UltraLabel lbl2;
        private Infragistics.Win.Misc.UltraLabel lbl1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel42;
        /// <summary>
        /// BindingSource paired with the ugAutoNum grid declared just after it; bsNaklDefaults and
        /// naklParamsDS further down are the corresponding data objects for the invoice defaults
        /// fields.
        /// </summary>
        private System.Windows.Forms.BindingSource bsAutoNum;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugAutoNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel44;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbPerType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbSetOnImport;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucbPrintFirstPageNum;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRTFPrintStamps;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel45;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneMaxNumberLen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePadZeroes;
        private DevExpress.XtraEditors.SimpleButton ubCopyParams;
        private Infragistics.Win.Misc.UltraLabel lblNextNum;
        private Infragistics.Win.Misc.UltraLabel ultraLabel43;
        private System.Windows.Forms.Panel panel2;
        private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl18;
        private Org.UCPDFParams PdfParams;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceImgView;
        private Infragistics.Win.Misc.UltraLabel ultraLabel40;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceFillSigner;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceAllowGrpReturn;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceShowAllEvents;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUsePostConnection;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceUseDirectConnection;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdNdsRegLimit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbCDOCCNTUSR;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        /// <summary>
        /// Option set for a choice of transport; the exact items it offers are defined where its
        /// values are configured.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosAdd2Transport;
        private GroupBox groupBox1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceCanEditSyncPartner;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChEdCheckUsrLoginProcess;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel10;
        private Infragistics.Win.Misc.UltraPanel ultraPanel9;
        private Infragistics.Win.Misc.UltraPanel ultraPanel8;
        private Infragistics.Win.Misc.UltraPanel ultraPanel7;
        private Infragistics.Win.Misc.UltraPanel ultraPanel6;
        private Infragistics.Win.Misc.UltraPanel ultraPanel5;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        /// <summary>
        /// WinForms DateTimePicker, not an Infragistics editor, so its value is read through the
        /// standard Value property.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpDateBeg;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceMergedDocEditAllow;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceDuplicateArchived;
        /// <summary>
        /// Option set for the proxy usage mode, paired with the proxy login, password, URL and port
        /// editors declared earlier.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosProxyUsage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl19;
        private BindingSource bsNaklDefaults;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucForPN;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucForAdd;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucSetOnImport;
        private Infragistics.Win.Misc.UltraGroupBox gbInvoice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteInvIPN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel32;
        private Infragistics.Win.Misc.UltraGroupBox gbAdd2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteIPN;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private ZvitData.NaklDS naklParamsDS;
        /// <summary>
        /// Two option sets for signature checking, one beside gbInvoice and one beside gbAdd2, so
        /// each group carries its own choice.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosUseSignCheck;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosUseSignCheckAdd2;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChSowExciseSpoiler;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbProcPtaxMessages;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Lim1CUsr;
        private Infragistics.Win.Misc.UltraPanel pnlSwined;
        private Infragistics.Win.Misc.UltraLabel lblSwinedBanned;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRTFPrintStatuses;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseOCSP_TSP;
        

        private Infragistics.Win.Misc.UltraLabel ulSignCheck;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRTFCheckSigner;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSignStampStrong;
        private Infragistics.Win.Misc.UltraLabel ultraLabelMailAttension;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox9;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uceRROCheckSigner;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ucePartnerName;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseSdoSync;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private UltraTabPageControl ultraTabPageControl20;
        private UltraCheckEditor chbtAutoGetSIURPrmTime;
        private UltraCheckEditor btChIsUseSIUR;
        private UltraGroupBox ultraGroupBox10;
        private SimpleButton btCheckSIURConnect;
        private UltraLabel ultraLabel33;
        private UltraLabel ultraLabel34;
        private UltraTextEditor tbxSIURIpAddr;
        private UltraLabel ultraLabel39;
        private UltraTextEditor tbxSIURPwd;
        private UltraLabel ultraLabel41;
        private UltraTextEditor tbxSIURLogin;
        /// <summary>
        /// Time-of-day picker alongside chbtAutoGetSIURPrmTime, which holds the on/off choice for
        /// fetching SIUR parameters at a set time.
        /// </summary>
        private DateTimePicker tmspAutoGetSIURPrmTime;
        /// <summary>
        /// Numeric editor for the SIUR port, while the address, login and password use text
        /// editors.
        /// </summary>
        private UltraNumericEditor tbxSIURPort;
        private SimpleButton btReFillAllSIURTable;
        private UltraTabPageControl ultraTabPageControl21;
        private UltraGroupBox ugbSevOvv;
        private SimpleButton btSEVOVVConCheck;
        private UltraLabel ultraLabel47;
        private UltraTextEditor tbSEVOVVPwd;
        private UltraLabel ultraLabel48;
        private UltraTextEditor tbSEVOVVLogin;
        private UltraCheckEditor uceUseSevOvv;
        private UltraTabPageControl tabPageLog;
        private UltraGroupBox gbLogLevel;
        private UltraLabel ultraLabel49;
        private Panel panel4;
        private Panel panel3;
        private UltraLabel lblServerLogLevel;
        /// <summary>
        /// Track bar for the log level; lblLogLevelName and lblServerLogLevel are the labels placed
        /// beside it.
        /// </summary>
        private UltraTrackBar barLogLevel;
        private UltraLabel lblLogLevelName;
        private UltraLabel ultraLabel27;
        private UltraTabPageControl ultraTabPageControl22;
        private UltraLabel ultraLabel28;
        private SimpleButton ubNbuApiTest;
        private UltraLabel ultraLabel50;
        private UltraLabel ultraLabel51;
        private UltraTextEditor uteNbuApiPwd;
        private UltraLabel ultraLabel52;
        private UltraTextEditor uteNbuApiLogin;
        private SimpleButton btSEVOVVGetDataFromServer;
        private SimpleButton ubtOffice365;
        private UltraCheckEditor useAzureApp;
        private UltraCheckEditor ceOAuth2;
        /// <summary>
        /// Each mail setting (POP and SMTP server, port, login, password, authorization, SSL,
        /// protocol) has its own Panel field declared just before its editor, one panel per
        /// setting.
        /// </summary>
        private Panel pPassword;
        private UltraTextEditor edPOPPasw;
        private UltraLabel ultraLabel4;
        private Panel pLogin;
        private UltraTextEditor edPOPLogin;
        private UltraLabel ultraLabel3;
        private Panel pAutho;
        private UltraCheckEditor cbPOPAuth;
        private Panel pPort;
        private UltraNumericEditor edPOPPort;
        private UltraLabel ultraLabel2;
        private Panel pServ;
        private UltraTextEditor edPOPSrv;
        private UltraLabel ultraLabel1;
        private Panel pProto;
        private UltraComboEditor cbProto;
        private UltraLabel ultraLabel30;
        private Panel pSMTPLogin;
        private UltraTextEditor edSMTPLogin;
        private UltraLabel ultraLabel6;
        private Panel pSMTPAutho;
        private UltraCheckEditor cbSMTPAuth;
        private Panel pSMTPPort;
        private UltraNumericEditor edSMTPPort;
        private UltraLabel ultraLabel7;
        private Panel pSMTPServ;
        private UltraTextEditor edSMTPSrv;
        private UltraLabel ultraLabel8;
        private Panel pSMTPPassword;
        private UltraTextEditor edSMTPPasw;
        private UltraLabel ultraLabel5;
        private Panel pSMTPssl;
        private UltraCheckEditor cbSMTPssl;
        private Panel pSSL;
        private UltraButton ultraBtCopyParam;
        private UltraCheckEditor cbPOPssl;
        private UltraGroupBox ugrpFillSigners;
        private UltraRadioButton urbPrintQRcode;
        private UltraRadioButton urbFillSigner;
        private UltraGroupBox ultraGroupBox11;
        /// <summary>
        /// Azure application and tenant IDs; they sit next to useAzureApp, whose state UseAzureApp
        /// reports.
        /// </summary>
        private UltraTextEditor AzureAppId_Ute;
        private UltraLabel ultraLabel25;
        private UltraTextEditor AzureTenantId_Ute;
        private UltraLabel ultraLabel26;
        private UltraGroupBox ultraGroupBox12;        
        /// <summary>
        /// Google client ID and secret; they sit next to useGoogleCloudApp, whose state
        /// UseGoogleApp reports.
        /// </summary>
        private UltraTextEditor GoogleClientId_Ute;
        private UltraLabel ultraLabel29;
        private UltraCheckEditor useGoogleCloudApp;
        private UltraTextEditor GoogleClientSecret_Ute;
        private UltraLabel ultraLabel31;
        /// <summary>
        /// DevExpress buttons for accepting, saving and cancelling the form's settings, plus a
        /// document-flow check button.
        /// </summary>
        private SimpleButton sbAccept;
        private SimpleButton sbSave;
        private SimpleButton sbCancel;
        private SimpleButton checkDocFlow;

    }
}
