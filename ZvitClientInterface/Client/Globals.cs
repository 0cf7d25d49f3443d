using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ZvitInterface;

namespace ZvitClientInterface.Client
{
    /// <summary>
    /// The state of the client session: who works, with which organisation, in which mode and with
    /// which settings. The log-in and the main window fill it; the subsystems read it.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// A call that reports whether it succeeded.
        /// </summary>
        public delegate bool FailableMethodInvoker();

        /// <summary>
        /// The main window of the client, set when it is created.
        /// </summary>
        public static IMainWindow MainWindow { get; set; }

        /// <summary>The session's server objects by their kind (the users, the templates of primary documents).</summary>
        public static HelperObjectCollection HelperObjects { get; } = new HelperObjectCollection();

        /// <summary>
        /// The main form, the owner of dialogs shown from background work.
        /// </summary>
        public static Form MainForm { get; set; }

        /// <summary>
        /// The code of the organisation the user works with.
        /// </summary>
        public static long CurrentFirm { get; set; }

        /// <summary>
        /// The code of the organisation whose documents are shown (the current one, or the one chosen in a merged register).
        /// </summary>
        public static long CurrentFirmResolved { get; set; }

        /// <summary>
        /// The EDRPOU code of the current organisation.
        /// </summary>
        public static string CurrentFirmEDRPOU { get; set; }

        /// <summary>
        /// The name of the current organisation.
        /// </summary>
        public static string CurrentFirmName { get; set; }

        /// <summary>
        /// The department code of the current organisation (empty for none, and before any organisation is chosen:
        /// the views test its Length).
        /// </summary>
        public static string CurrentFirmDept { get; set; } = string.Empty;

        /// <summary>
        /// True when the current organisation is a legal entity, false for a natural person.
        /// </summary>
        public static bool IsCurrFirmJur { get; set; }

        /// <summary>
        /// True when the current organisation is a sole proprietor.
        /// </summary>
        public static bool IsIndFOP { get; set; }

        /// <summary>
        /// True when the current organisation sends for several organisations.
        /// </summary>
        public static bool IsCurrFirmMultisend { get; set; }

        /// <summary>
        /// The code of the main organisation of the current one (0 when there is none).
        /// </summary>
        public static long MainOrg { get; set; }

        /// <summary>
        /// The mail address of the main organisation that reports are sent to (0 when there is none).
        /// </summary>
        public static long MainOrgMailAddr { get; set; }

        /// <summary>
        /// The codes of the main organisation and its child organisations.
        /// </summary>
        public static List<long> MainAndChildOrgCodes { get; set; }

        /// <summary>
        /// The code of the user who logged in.
        /// </summary>
        public static long UserID { get; set; }

        /// <summary>
        /// The identifier under which the user's running tasks lock shared resources.
        /// </summary>
        public static Guid BlockUserID { get; set; }

        /// <summary>
        /// The session whose locks are this client's own (a lock's BlockedResource.SessionId): the id its tasks lock under.
        /// </summary>
        public static Guid SessionId => BlockUserID;

        /// <summary>
        /// The form over which the registers' long runs on documents (merging them into an invoice) are shown; none: the main window.
        /// </summary>
        public static Form CurrFormCRUM { get; set; }

        /// <summary>
        /// The login of the user.
        /// </summary>
        public static string UserLogin { get; set; }

        /// <summary>
        /// The user who logged in: the login, the full name as the server's user data have it, and this computer.
        /// </summary>
        public static UserInfo GetUserInfo()
        {
            UserInfo info = new UserInfo { userLogin = UserLogin, computerName = Environment.MachineName };
            var user = ObjHelper.GetUser.GetUserData((int)UserID);
            if (user != null && user.Count > 0)
                info.userName = Convert.ToString(user[0]["NAME"]);
            return info;
        }

        /// <summary>
        /// The password of the user.
        /// </summary>
        public static string UserPwd { get; set; }

        /// <summary>
        /// How the program runs: as its own executable or inside another program.
        /// </summary>
        public static PrgInteropMode InteropMode { get; set; }

        /// <summary>
        /// The name of the program, the caption of its messages.
        /// </summary>
        public static string PrgName { get; set; }

        /// <summary>
        /// The version of the program.
        /// </summary>
        public static string PrgVersion { get; set; }

        /// <summary>
        /// The version of the program as the build wrote it.
        /// </summary>
        public static string PrgVersionRaw { get; set; }

        /// <summary>
        /// The context of the current organisation and user.
        /// </summary>
        public static ZvitShared.Helpers.Ctx Ctx { get; set; }

        /// <summary>
        /// True when the program runs as the reporting client.
        /// </summary>
        public static bool InZvit { get; set; }

        /// <summary>Whether the user of the session is an administrator (the server's IUser.CheckUserAdministrator).</summary>
        public static bool IsAdministrator()
        {
            return ObjHelper.GetUser.CheckUserAdministrator(UserID);
        }

        /// <summary>A user for whom no form is read-only (the bank income register asks before its rights on a form):
        /// the administrator.</summary>
        public static bool PrivilegedUser
        {
            get { return IsAdministrator(); }
        }

        /// <summary>
        /// True when the modern look of the main window is on.
        /// </summary>
        public static bool ModernView { get; set; }

        /// <summary>
        /// The server's object of reports and documents.
        /// </summary>
        public static IReps Reps
        {
            get { return ObjHelper.GetReps; }
        }

        /// <summary>
        /// The code of the package of forms of the current organisation.
        /// </summary>
        public static int OrgFormPackage { get; set; }

        /// <summary>
        /// The state of the export of documents to PDF, kept in the context of the session.
        /// </summary>
        public static PdfExportStatus PdfExportState
        {
            get { return Ctx.PdfExportState; }
            set { Ctx.PdfExportState = value; }
        }

        /// <summary>
        /// Writes an event of the current user, organisation and machine to the server's journal.
        /// </summary>
        public static void CurrentEvent(LogEnum eventType, string eventText, long? cardcode = null)
        {
            MELVILIA.Config.MELVILIAEnvironment.GetObject<IJournalEvents>()
                .CurrentEvent(eventType, eventText, (int)UserID, Environment.MachineName, CurrentFirm, cardcode);
        }

        /// <summary>Writes to the server's journal that the card was made as a copy of a document.</summary>
        public static void CopyEventDoc(long cardCode)
        {
            CurrentEvent(LogEnum.Created, "Документ створено копіюванням", cardCode);
        }

        /// <summary>
        /// True when the licence of the current organisation lets the subsystem run, as the main window
        /// asks before it opens one.
        /// </summary>
        public static bool IsSubSystemEnabled(SubSystems subSystem)
        {
            return MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanRunModule(CurrentFirm, subSystem);
        }

        /// <summary>
        /// True when the licence lets the subsystem run with the modification named: the licence check holds no
        /// record of the modifications apart, so the subsystem's own answer stands for them.
        /// </summary>
        public static bool IsSubSysModEnabled(SubSystems subSystem, SubSystemMods mod)
        {
            return IsSubSystemEnabled(subSystem);
        }

        /// <summary>
        /// True when the program runs without a licence, in demonstration mode.
        /// </summary>
        public static bool DemoMode { get; set; }

        /// <summary>
        /// The demonstration flag that the licence form clears when it saves a key; a flag of its own, not DemoMode,
        /// which the licence form sets from the key's validity.
        /// </summary>
        public static bool DMODE { get; set; }

        /// <summary>
        /// True when the user may edit the forms of reports.
        /// </summary>
        public static bool EditForm { get; set; }

        /// <summary>
        /// True when the designer of templates is enabled.
        /// </summary>
        public static bool EnableDesign { get; set; }

        /// <summary>
        /// True when the user may edit print forms.
        /// </summary>
        public static bool EditFastReport { get; set; }

        /// <summary>
        /// True when the program runs as the TELDANEX workplace.
        /// </summary>
        public static bool TELDANEXArm { get; set; }

        /// <summary>
        /// True when reports go to the main organisation instead of the authorities.
        /// </summary>
        public static bool SendRepsToMain { get; set; }

        /// <summary>
        /// True when receipts go to the main organisation.
        /// </summary>
        public static bool SendKvtToMain { get; set; }

        /// <summary>
        /// True when the organisation receives reports from its child organisations.
        /// </summary>
        public static bool RcvRepsFromChild { get; set; }

        /// <summary>
        /// True when the workplace is the office that takes certificate requests.
        /// </summary>
        public static bool IsVALRERELCertReqOffice { get; set; }

        /// <summary>
        /// True when certificates are prolonged automatically.
        /// </summary>
        public static bool IsVALRERELCertAutoProlong { get; set; }

        /// <summary>
        /// True when certificates may be prolonged.
        /// </summary>
        public static bool CertExtAvailable { get; set; }

        /// <summary>
        /// What the certification centre last said of the prolongation of the organisation's certificates.
        /// </summary>
        public static ZvitInterface.Cert.CertExtInfo CertExtInfo { get; set; } = new ZvitInterface.Cert.CertExtInfo();

        /// <summary>
        /// The first date the organisation works with.
        /// </summary>
        public static DateTime WorkDateBeg { get; set; }

        /// <summary>
        /// The year the user works with.
        /// </summary>
        public static int CurrentYear { get; set; }

        /// <summary>
        /// True when the signers are written into printed documents.
        /// </summary>
        public static bool FillSigner { get; set; }

        /// <summary>
        /// True when the signers are shown on printed documents.
        /// </summary>
        public static bool ShowSigner { get; set; }

        /// <summary>
        /// True when document details are printed.
        /// </summary>
        public static bool PrintDocRek { get; set; }

        /// <summary>
        /// True when the images of signatures are printed.
        /// </summary>
        public static bool PrintSignImages { get; set; }

        /// <summary>
        /// True when the images of stamps are printed.
        /// </summary>
        public static bool PrintStampImages { get; set; }

        /// <summary>
        /// True when sums are shown in the short currency format.
        /// </summary>
        public static bool UseShortCurrency { get; set; }

        /// <summary>
        /// The tax number of the director of the current organisation.
        /// </summary>
        public static string GetDirINN { get; set; }

        /// <summary>
        /// The tax number of the chief accountant of the current organisation.
        /// </summary>
        public static string GetBuhINN { get; set; }

        /// <summary>
        /// True when documents of other organisations in a merged register may not be processed.
        /// </summary>
        public static bool MergedRstRestrictions { get; set; }

        /// <summary>
        /// True when automatic processing takes its folders from the application configuration.
        /// </summary>
        public static bool UseAutoProcPathsDefinedInAppConfig { get; set; }

        /// <summary>
        /// True when the electronic digital key has the low priority.
        /// </summary>
        public static bool LowEDKPriority { get; set; }

        /// <summary>
        /// True when the mail is received at start.
        /// </summary>
        public static bool StartRcvMail { get; set; }

        /// <summary>
        /// True while mail is being received.
        /// </summary>
        public static bool InRcvMail { get; set; }

        /// <summary>
        /// True while mail is being received automatically.
        /// </summary>
        public static bool InAutoRcvMail { get; set; }

        /// <summary>
        /// Set to stop the receiving of mail.
        /// </summary>
        public static bool NeedStopRcvMail { get; set; }

        /// <summary>
        /// Set to stop the automatic receiving of mail.
        /// </summary>
        public static bool NeedStopAutoRcvMail { get; set; }

        /// <summary>
        /// True when the new rules of document exchange apply.
        /// </summary>
        public static bool NewDocExchangeRules { get; set; }

        /// <summary>
        /// True when the new exchange of primary documents is on.
        /// </summary>
        public static bool NewPDocXchg { get; set; }

        /// <summary>
        /// True when documents may be rejected in groups.
        /// </summary>
        public static bool AllowGrpReject { get; set; }

        /// <summary>
        /// True when certificates are checked online and signatures get time stamps.
        /// </summary>
        public static bool UseOCSP_TSP { get; set; }

        /// <summary>
        /// True when the government time-stamp service is used.
        /// </summary>
        public static bool UseGovTSP { get; set; }

        /// <summary>
        /// True when the signers of free-form documents are checked.
        /// </summary>
        public static bool RTFCheckSigner { get; set; }

        /// <summary>
        /// True when the signers of cash-register documents are checked.
        /// </summary>
        public static bool RROCheckSigner { get; set; }

        /// <summary>
        /// True when the signers of tax invoices are checked.
        /// </summary>
        public static bool NNCheckSigner { get; set; }

        /// <summary>
        /// True when the password of the signing key is kept.
        /// </summary>
        public static bool SaveSignKeyPwd { get; set; }

        /// <summary>
        /// The folder of the signing keys.
        /// </summary>
        public static string SkeyPath { get; set; }

        /// <summary>
        /// The address of the proxy server.
        /// </summary>
        public static string ProxyUrl { get; set; }

        /// <summary>
        /// The login on the proxy server.
        /// </summary>
        public static string ProxyLogin { get; set; }

        /// <summary>
        /// The password on the proxy server.
        /// </summary>
        public static string ProxyPwd { get; set; }

        /// <summary>
        /// The domain of the proxy server's user.
        /// </summary>
        public static string ProxyDomain { get; set; }

        /// <summary>
        /// How the client authenticates at its proxy server.
        /// </summary>
        public static ProxyAuthType ProxyAuthType { get; set; }

        /// <summary>
        /// True when the connection goes straight to the Internet, past the proxy.
        /// </summary>
        public static bool UseDirectConnection { get; set; }

        /// <summary>
        /// The kind of the signing keys whose check settings apply.
        /// </summary>
        public static int SignKeyType { get; set; }

        /// <summary>
        /// True in the workplace of the registration office (ARM), where certificates of others are kept.
        /// </summary>
        public static bool ARArm { get; set; }

        /// <summary>
        /// True when tax invoices are sent by the other route at times (see NaklGovSender).
        /// </summary>
        public static bool SwitchNaklRoute { get; set; }

        /// <summary>
        /// True when the automatic processing imports primary documents the old way.
        /// </summary>
        public static bool UseOldPDImportAutoproc { get; set; }

        /// <summary>
        /// True when the proxy login is split into domain and user.
        /// </summary>
        public static bool IsSplitLogin { get; set; }

        /// <summary>
        /// True when the bank statements may be used.
        /// </summary>
        public static bool CanUseBankStatementsFeatures { get; set; }

        /// <summary>
        /// True when special operations are used.
        /// </summary>
        public static bool UseSpecOP { get; set; }

        /// <summary>
        /// True when the registration limit of tax invoices is shown.
        /// </summary>
        public static bool ShowRegLimit { get; set; }

        /// <summary>
        /// True when child documents are shown in packages.
        /// </summary>
        public static bool ShowChildInPacks { get; set; }

        /// <summary>
        /// True when the journal shows the events of all users.
        /// </summary>
        public static bool ShowAllUsersEventsInJournal { get; set; }

        /// <summary>
        /// True when new reports are shown in the register.
        /// </summary>
        public static bool ShowNewRepsInRst { get; set; }

        /// <summary>
        /// True when the excise panel is shown.
        /// </summary>
        public static bool ShowExciseSpoiler { get; set; }

        /// <summary>
        /// True when the history of the organisation has been received.
        /// </summary>
        public static bool OrgHistoryDataReceived { get; set; }

        /// <summary>
        /// The address of the document-flow service.
        /// </summary>
        public static string SDOAddr { get; set; }

        /// <summary>
        /// The tax number in the certificate for the document-flow service.
        /// </summary>
        public static string SDOCertInn { get; set; }

        /// <summary>
        /// The folder the user's files are opened from and saved to: the user's documents until set.
        /// </summary>
        public static string MyDocuments { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// The folder of backups.
        /// </summary>
        public static string BackupDir { get; set; }

        /// <summary>
        /// True when a backup is made on exit.
        /// </summary>
        public static bool NeedSaveBackup { get; set; }

        /// <summary>
        /// True when new patches are looked for on a timer.
        /// </summary>
        public static bool HasUpdaterTimer { get; set; }

        /// <summary>
        /// The folder of templates.
        /// </summary>
        public static string TmplDir { get; set; }

        /// <summary>
        /// The folder of templates under version control.
        /// </summary>
        public static string SVNTmplDir { get; set; }

        /// <summary>
        /// True when the program runs as the client station.
        /// </summary>
        public static bool IsStation { get; set; }

        /// <summary>
        /// True once the payroll subsystem is initialised.
        /// </summary>
        public static bool IsZrpInit { get; set; }

        /// <summary>
        /// True when refreshing of the views is delayed.
        /// </summary>
        public static bool DelayedRefreshing { get; set; }

        /// <summary>
        /// The number of wait windows shown.
        /// </summary>
        public static int WaitCount { get; set; }

        /// <summary>
        /// The interval of updates of document states.
        /// </summary>
        public static int DocStateUpdateInterval { get; set; }

        /// <summary>
        /// The interval of switching the route of tax invoices.
        /// </summary>
        public static int SwitchNaklRouteInterval { get; set; }

        /// <summary>
        /// The number of rows fetched at once in the register of tax invoices.
        /// </summary>
        public static int FetchRowCntRNN { get; set; }

        private static float _GrpContextRes;

        /// <summary>
        /// The resolution of the screen in dots per inch: the screen's own until one is set.
        /// </summary>
        public static float GrpContextRes
        {
            get
            {
                if (_GrpContextRes == 0)
                    using (System.Drawing.Graphics screen = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                        _GrpContextRes = screen.DpiX;
                return _GrpContextRes;
            }
            set { _GrpContextRes = value; }
        }

        /// <summary>
        /// The resources of the client's texts.
        /// </summary>
        public static ResourceManager LocalRm { get; set; }

        /// <summary>
        /// True when the logins of users are checked before processes start.
        /// </summary>
        public static bool СheckUsrLoginProcess { get; set; }

        /// <summary>
        /// True when the images of signatures are shown in black and white.
        /// </summary>
        public static bool BinarizeSignImages { get; set; }

        /// <summary>
        /// True when the reports to the health authorities may be used.
        /// </summary>
        public static bool CanUseMOZ { get; set; }

        /// <summary>
        /// True when the reports of the insurance offices may be used.
        /// </summary>
        public static bool CanUseSevOvv { get; set; }

        /// <summary>
        /// True when the banner of the discount is to be shown.
        /// </summary>
        public static bool NeedBanner10p { get; set; }

        /// <summary>
        /// True when the second transport of the document-flow service is used.
        /// </summary>
        public static bool UseSdo2 { get; set; }

        /// <summary>
        /// True when documents are sent to partners that are registered.
        /// </summary>
        public static bool SendPartnerIfReg { get; set; }

        /// <summary>
        /// Called to end the program.
        /// </summary>
        public static MethodInvoker OnTerminate { get; set; }

        /// <summary>
        /// Called when the connection to the server is lost; true when the loss was reported.
        /// </summary>
        public static FailableMethodInvoker OnConnectionLost { get; set; }

        /// <summary>
        /// The folder of the user's local settings; created when missing.
        /// </summary>
        public static string GetSettingsLocalPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MELVILIA", "Settings");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The transport the second copies of tax invoices are sent by.
        /// </summary>
        public static MailAddrType AddrTypeForNaklAdd2 { get; set; }

        /// <summary>
        /// Whether the client reaches the outside through the proxy server.
        /// </summary>
        public static ProxyUsageVariant UseProxy { get; set; }

        /// <summary>
        /// Checks the signers of documents of the current organisation.
        /// </summary>
        public static SignerChecker SignerChecker { get; set; }

        /// <summary>
        /// The code of the current department of the organisation.
        /// </summary>
        public static string CurDeptPdr { get; set; }

        /// <summary>
        /// The name of the current department of the organisation.
        /// </summary>
        public static string CurDeptPdrName { get; set; }

        /// <summary>
        /// The certificate the main organisation exchanges documents with.
        /// </summary>
        public static string MainOrgXchgCert { get; set; }

        /// <summary>
        /// True when the names of partners are printed.
        /// </summary>
        public static bool PrintNamePartner { get; set; }

        /// <summary>
        /// True when the messages of the tax service are processed.
        /// </summary>
        public static bool ProcPtaxMessages { get; set; }

        /// <summary>
        /// The port of the application server.
        /// </summary>
        public static int Port { get; set; }

        /// <summary>
        /// The identifier of this workplace, kept between starts.
        /// </summary>
        public static Guid PermanentStationId { get; set; }

        /// <summary>
        /// How the signatures of documents are checked (online, by revocation lists).
        /// </summary>
        public static SignCheckParams SignCheckParams { get; set; }

        /// <summary>
        /// The path of the help file of that name, in the help folder beside the program.
        /// </summary>
        public static string RequestHelpFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", name);
        }

        /// <summary>
        /// Shows a message with the program's message box.
        /// </summary>
        public static DialogResult ShowMessage(string caption, string text, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            return MsgBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// Runs long work off the window's thread while a wait window shows the text.
        /// </summary>
        public static void showInfoInLongProcess(Action work, string text)
        {
            object wait = MainWindow != null ? MainWindow.ShowWait(text) : null;
            try
            {
                Utils.RunInThread(() => work());
            }
            finally
            {
                if (wait != null)
                    MainWindow.HideWait(wait);
            }
        }

        /// <summary>
        /// The folder where the layouts of grids are kept; created when missing.
        /// </summary>
        public static string GetGridLocalPath()
        {
            string path = Path.Combine(GetSettingsLocalPath(), "Grid");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The organisation's parameters that the client keeps here, read again from its ORG row (after the settings
        /// window saved them, or when another organisation is chosen): the key type, the rows fetched in the
        /// registers, the signers' checks, the partner's sending, the signs' pictures, the group rejection, the
        /// priority of the partner's card, the shown limits, the start of work, the card's and the settings window's flags
        /// (FOP, several organisations, printing, sending to and from the main organisation) and the signers' tax numbers;
        /// the organisation becomes the current one.
        /// </summary>
        public static void LoadOrgParams(long orgCode)
        {
            ZvitData.OrgDS org = ObjHelper.GetOrg.GetOrgByCode(orgCode);
            if (org == null || org.ORG.Rows.Count == 0)
                return;
            ZvitData.OrgDS.ORGRow row = org.ORG[0];
            // the organisation becomes the current one (the monitor's tab chosen)
            CurrentFirm = CurrentFirmResolved = orgCode;
            CurrentFirmEDRPOU = row["EDRPOU"] as string;
            CurrentFirmDept = row.IsDEPTNull() ? string.Empty : row.DEPT;
            CurrentFirmName = row["SHORTNAME"] as string;
            // a legal entity (ORG.JUR set, as the organisations' view reads it) or a person: the forms' J or F kind
            IsCurrFirmJur = !row.IsJURNull() && row.JUR != 0;
            if (!row.IsSIGNKEYTYPENull())
                SignKeyType = row.SIGNKEYTYPE;
            if (!row.IsROWCNTRNNNull())
                FetchRowCntRNN = row.ROWCNTRNN;
            SendPartnerIfReg = !row.IsSEND_PARTNER_IFREGNull() && row.SEND_PARTNER_IFREG != 0;
            BinarizeSignImages = !row.IsBINARIZEIMGNull() && row.BINARIZEIMG != 0;
            AllowGrpReject = !row.IsALLOWGRPREJECTNull() && row.ALLOWGRPREJECT != 0;
            LowEDKPriority = !row.IsLOWEDKPRIORITYNull() && row.LOWEDKPRIORITY != 0;
            RTFCheckSigner = !row.IsRTFSIGNERCHECKNull() && row.RTFSIGNERCHECK != 0;
            RROCheckSigner = !row.IsRROSIGNERCHECKNull() && row.RROSIGNERCHECK != 0;
            ShowRegLimit = row.IsREGLIMITHIDENull() || row.REGLIMITHIDE == 0;
            ShowExciseSpoiler = row.IsEXCISESPOILERHIDENull() || row.EXCISESPOILERHIDE == 0;
            // the flags and values the card (UCWORstTeldanex) and the settings window (FormCompanyParams) keep in the row
            IsIndFOP = !row.IsINDFOPNull() && row.INDFOP != 0;
            IsCurrFirmMultisend = !row.IsMULTISENDNull() && row.MULTISEND != 0;
            NNCheckSigner = !row.IsNNSIGNERCHECKNull() && row.NNSIGNERCHECK != 0;
            PrintSignImages = !row.IsPRINTIMGSIGNNull() && row.PRINTIMGSIGN != 0;
            PrintStampImages = !row.IsPRINTIMGSTAMPNull() && row.PRINTIMGSTAMP != 0;
            PrintNamePartner = !row.IsPRINTNAMEPARTNERNull() && row.PRINTNAMEPARTNER != 0;
            UseShortCurrency = !row.IsUSESHORTCURRENCYNull() && row.USESHORTCURRENCY >= 1;
            ProcPtaxMessages = row.IsPROCPTAXNull() || row.PROCPTAX == 0;
            SendRepsToMain = !row.IsMAINORGSENDNull() && row.MAINORGSEND != 0;
            MainOrgXchgCert = row["MAINORGXCHGSERT"] as string;
            CurDeptPdr = row["DEPTPDR"] as string;
            MainOrgMailAddr = row.IsMAINORGMAILNull() ? 0 : row.MAINORGMAIL;
            SendKvtToMain = !row.IsCHILDORGSENDNull() && (row.CHILDORGSEND & 1) != 0;
            RcvRepsFromChild = !row.IsCHILDORGSENDNull() && (row.CHILDORGSEND & 2) != 0;
            GetDirINN = row["LEADINDTAX"] as string;
            GetBuhINN = row["CHIEFACCINDTAX"] as string;
            // the organisation's signers' check, as its context makes one (Ctx.SignerChecker, the newer editor's)
            SignerChecker = new SignerChecker(orgCode, CurrentFirmEDRPOU);
            WorkDateBeg = ObjHelper.GetOrg.GetOrgDateBeg(orgCode);
        }

        /// <summary>
        /// The program's settings that the installation's global configuration holds (IGlobalConfig: the program's
        /// name, the interop mode, the modern view, the exchange rules, the direct connection, the TELDANEX workplace,
        /// the special operator's address and INN, the use of OCSP and TSP, the version), read into the client's globals.
        /// </summary>
        public static void LoadSettings()
        {
            IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
            PrgName = cfg.PrgName;
            InteropMode = cfg.InteropMode;
            ModernView = cfg.ModernView;
            NewDocExchangeRules = cfg.NewDocExchangeRules;
            UseDirectConnection = cfg.UseDirectConnection;
            TELDANEXArm = cfg.TELDANEXArm;
            SDOAddr = cfg.SDOAddr;
            SDOCertInn = cfg.SDOCertInn;
            UseOCSP_TSP = cfg.UseOcspTsp;
            PrgVersionRaw = cfg.VersionRaw;
            // the version a backup, an archive and the organisations' export carry: the one the configuration holds
            PrgVersion = cfg.VersionRaw;
        }

        /// <summary>Set once the licence's information has been read; the windows that show it wait on it.</summary>
        public static System.Threading.ManualResetEvent LicInfoWaitEvent { get; private set; }

        /// <summary>Makes the licence's information awaited anew: <see cref="LicInfoWaitEvent"/> is a new, unset event.</summary>
        public static void SetLicInfoWaitEvent()
        {
            LicInfoWaitEvent = new System.Threading.ManualResetEvent(false);
        }

        /// <summary>
        /// The parameters of the signatures' check (OCSP, CRL) of the current key type, read again from where the
        /// settings window saved them.
        /// </summary>
        public static void ResetSignCheckParams()
        {
            SignCheckParams checkParams;
            MELVILIA.Config.MELVILIAEnvironment.GetObject<IDocSignStatus>().LoadChkParams(SignKeyType, out checkParams);
            SignCheckParams = checkParams;
        }

        /// <summary>
        /// The text of the licence offer the support service handed to the client (WebSupportActionHelper's XML).
        /// </summary>
        public static string Action { get; set; }

        /// <summary>
        /// True when the client's blocks are made with the time stamp and the certificate's status (OCSP/TSP).
        /// </summary>
        public static bool ApplicationRSA { get; set; }

        /// <summary>
        /// Puts the current user's proxy, as the server keeps it, into the shared memory of that name, where the
        /// programs beside the client read it.
        /// </summary>
        public static void WriteUserProxyToSHMem(string name)
        {
            UserProxyDesc proxy = ObjHelper.GetUser.GetUserProxy(UserID) ?? new UserProxyDesc();
            byte[] data;
            using (MemoryStream stream = new MemoryStream())
            {
                new System.Xml.Serialization.XmlSerializer(typeof(UserProxyDesc)).Serialize(stream, proxy);
                data = stream.ToArray();
            }
            using (MELVILIA.Common.SharedMemory memory = new MELVILIA.Common.SharedMemory(name, (uint)data.Length + 4))
            {
                byte[] block = new byte[data.Length + 4];
                BitConverter.GetBytes(data.Length).CopyTo(block, 0);
                data.CopyTo(block, 4);
                memory.Write(block);
            }
        }

        /// <summary>The subsystem of the main window's current view (the IFRS register opens its copies under it).</summary>
        public static SubSystems CurrentSubSystem
        {
            get { return MainWindow.CurrentSubSystem(); }
        }
    }
}
