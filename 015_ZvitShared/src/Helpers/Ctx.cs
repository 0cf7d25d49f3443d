using System;
using System.Collections.Generic;
using System.Data;
using ZvitData;
using ZvitInterface;
using ZvitShared.MailFiltering;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The context the shared mechanics run in: the firm and user, their settings and keys, and the
	/// calls back into the program that hosts them (the client's main window, or none in automatic processing).
	/// </summary>
	[Serializable]
	public abstract class Ctx : CtxBase
	{
		/// <summary>
		/// Shows a text with a running indicator in the host's status line.
		/// </summary>
		public Action<string> ShowStatusProgressHandler;

		/// <summary>
		/// Hides the indicator of ShowStatusProgress.
		/// </summary>
		public Action HideStatusProgressHandler;

		public void ShowStatusProgress(string text)
		{
			if (ShowStatusProgressHandler != null)
				ShowStatusProgressHandler(text);
		}

		public void HideStatusProgress()
		{
			if (HideStatusProgressHandler != null)
				HideStatusProgressHandler();
		}

		/// <summary>Turns the host's menu items of the keys on or off.</summary>
		public void SetMenuItemsEnabled(string[] keys, bool enabled)
		{
			if (SetMenuItemsEnabledHandler != null)
				SetMenuItemsEnabledHandler(keys, enabled);
		}

		/// <summary>
		/// While set, the shared code leaves the host's menu items as they are (RTFDocMenusShared changes none); the
		/// actions' preparer lifts it for the items it must always set.
		/// </summary>
		public bool MenuUpdateDisabled { get; set; }

		/// <summary>
		/// Whether the documents' actions offer the signing by a link (the signer gets the document's link to sign it);
		/// off unless the host sets it (no file sets it).
		/// </summary>
		public bool SignHRefEnabled { get; set; }

		/// <summary>Shows or hides the host's menu items of the keys.</summary>
		public void SetMenuItemsVisible(string[] keys, bool visible)
		{
			if (SetMenuItemsVisibleHandler != null)
				SetMenuItemsVisibleHandler(keys, visible);
		}

		// The calls of the mechanics into their host, each through its handler below; with no handler set, a call
		// does nothing and a question gets no answer.

		public void ShowExportStatus(string text)
		{
			if (ShowExportStatusHandler != null)
				ShowExportStatusHandler(text);
		}

		public void HideExportStatus()
		{
			if (HideExportStatusHandler != null)
				HideExportStatusHandler();
		}

		public void ShowPDFExportStatusMessage(PdfExportErrorKind kind)
		{
			if (ShowPDFExportStatusMessageHandler != null)
				ShowPDFExportStatusMessageHandler(kind);
		}

		/// <summary>Shows a wait window with the text; the object it returns is what HideWait closes.</summary>
		public object ShowWait(string text)
		{
			return ShowWaitHandler != null ? ShowWaitHandler(text) : null;
		}

		public void HideWait(object wait)
		{
			if (HideWaitHandler != null)
				HideWaitHandler(wait);
		}

		public void RefreshView(bool onlyCurrent)
		{
			if (RefreshViewHandler != null)
				RefreshViewHandler(onlyCurrent);
		}

		public void LockRefreshView()
		{
			if (LockRefreshViewHandler != null)
				LockRefreshViewHandler();
		}

		public void UnlockRefreshView()
		{
			if (UnlockRefreshViewHandler != null)
				UnlockRefreshViewHandler();
		}

		/// <summary>Lets the user choose an address of the book of the type.</summary>
		public MailAddrBookDS.ADDRBOOKRow ShowSelAddr(MailAddrType addrType)
		{
			return ShowSelAddrHandler != null ? ShowSelAddrHandler(addrType) : null;
		}

		public MailAddrBookDS.ADDRBOOKRow ShowSelAddr(MailAddrType addrType, int partNum, bool isCertReq)
		{
			return ShowSelAddrHandler3 != null ? ShowSelAddrHandler3(addrType, partNum, isCertReq) : null;
		}

		/// <summary>Asks the user for a comment on the document (a reason of return); null when not answered.</summary>
		public string QueryComment(string documentName, string caption, bool check, string partnerEdrpou)
		{
			return QueryCommentHandler != null ? QueryCommentHandler(documentName, caption, check, partnerEdrpou) : null;
		}

		/// <summary>
		/// The partner book's updater of the host (the client's asks the user through its dialogs); with no host's,
		/// the one of the automatic processing, which asks no one.
		/// </summary>
		public ZvitInterface.Utl.RefBookUpdater GetRefBookUpdater()
		{
			return GetRefBookUpdaterHandler != null ? GetRefBookUpdaterHandler() : new ZvitInterface.Utl.RefBookUpdaterAutoProc(this);
		}

		public Func<ZvitInterface.Utl.RefBookUpdater> GetRefBookUpdaterHandler;

		/// <summary>Shows the names of the documents whose partner has no tax number, under the caption.</summary>
		public void ShowFormAbsentIPN(List<string> docNames, string caption)
		{
			if (ShowFormAbsentIPNHandler != null)
				ShowFormAbsentIPNHandler(docNames, caption);
		}

		/// <summary>The host's text of the licence's warning (why an action is refused); null with no host.</summary>
		public string GetWarnMessage()
		{
			return GetWarnMessageHandler != null ? GetWarnMessageHandler() : null;
		}

		/// <summary>Opens the firm's parameters at the page (the host's window; nothing with no host).</summary>
		public void ShowFirmParams(FirmParamsPage page)
		{
			if (ShowFirmParamsHandler != null)
				ShowFirmParamsHandler(page);
		}

		/// <summary>
		/// True while the context collects the blocks to send, ready for encryption, in ReadyForCryptDocs instead of
		/// signing and sending them at once.
		/// </summary>
		public bool CollectReadyForCryptBlocks { get; set; }

		/// <summary>
		/// The firm works in the new exchange of multi-sided documents (its own outgoing copies come back through the
		/// mail and are told from the incoming by the sender's EDRPOU and department); the mail filters read it. Off
		/// unless the context is told so.
		/// </summary>
		public bool NewSdoXchg { get; set; }

		/// <summary>The blocks collected while CollectReadyForCryptBlocks is on.</summary>
		public ReadyForCryptDocList ReadyForCryptDocs
		{
			get { return _ReadyForCryptDocs ?? (_ReadyForCryptDocs = new ReadyForCryptDocList()); }
		}

		[NonSerialized]
		private ReadyForCryptDocList _ReadyForCryptDocs;

		public string GetWarnMessageRet()
		{
			return GetWarnMessageRetHandler != null ? GetWarnMessageRetHandler() : null;
		}

		/// <summary>Whether the firm works with the document flow subsystem (for excise forms, when excise is set).</summary>
		public bool DocFlowSubSysEnabled(long idOrg, bool excise = false)
		{
			return DocFlowSubSysEnabledHandler != null && DocFlowSubSysEnabledHandler(idOrg, excise);
		}

		public void BeginCryptoTrans()
		{
			if (BeginCryptoTransHandler != null)
				BeginCryptoTransHandler();
		}

		public void EndCryptoTrans()
		{
			if (EndCryptoTransHandler != null)
				EndCryptoTransHandler();
		}

		public bool IsInCryptoTrans()
		{
			return IsInCryptoTransHandler != null && IsInCryptoTransHandler();
		}

		// The calls back into the program that hosts the mechanics, each set by that program
		// (CtxProvider in the client); a host that leaves one unset has no such call.

		// Wait and progress windows, the status line and the main window's view.
		public Func<string, object> ShowWaitHandler;
		public Action<object> HideWaitHandler;
		public Action<object, string> UpdateWaitCaptionHandler;
		public Func<string, int, int, object> ShowProgressHandler;
		public Action<object, int, int, string> UpdateProgressHandler;
		public Action<object> HideProgresHandler;
		public Action<string, int, int> UpdateStatusProgressHandler;
		public Action<string> AddSubPanelWithTextHandler;
		public Action<string> ShowExportStatusHandler;
		public Action HideExportStatusHandler;
		public Action<PdfExportErrorKind> ShowPDFExportStatusMessageHandler;
		public Action<bool> RefreshViewHandler;
		public Func<RefreshEventKind, bool> RefreshViewSpecialHandler;
		public Action LockRefreshViewHandler;
		public Action UnlockRefreshViewHandler;
		public Action<bool, bool> ResetMailMsgCtrlHandler;
		public Action<bool> SwitchReceiveHandler;
		public Action<bool> SwitchAutoReceiveHandler;
		public Action<string[], bool> SetMenuItemsEnabledHandler;
		public Action<string[], bool> SetMenuItemsVisibleHandler;
		public Action<int> SetPercentTxtHandler;
		public Action<bool> SetZoomVisibleHandler;
		public Action<Infragistics.Win.UltraWinEditors.UltraTrackBar> SetZoomCtrlHandler;
		public Func<long, bool> CheckIsDocOpenInEFORMHandler;
		public Func<bool, bool> ExitMainHandler;
		public Action DoEventsHandler;

		// Questions to the user.
		public Func<MailAddrType, MailAddrBookDS.ADDRBOOKRow> ShowSelAddrHandler;
		public Func<MailAddrType, int, bool, MailAddrBookDS.ADDRBOOKRow> ShowSelAddrHandler3;
		public Func<MailAddrType[], int, bool, int, MailAddrBookDS.ADDRBOOKRow> ShowSelAddrHandler4;
		public Func<MailAddrBookDS.ADDRBOOKRow, bool, MailAddrBookDS.ADDRBOOKRow> ProcessMailTestHandler;
		public Action<FirmParamsPage> ShowFirmParamsHandler;
		public Action<IMailReceivePrt> ShowProtoExHandler;
		public Action<IMailReceivePrt, bool, bool> ShowProtoExHandler2;
		public Func<string, string, bool, string, string> QueryCommentHandler;
		public Func<string> QueryFolderFromUserHandler;
		public Func<string, string, string, bool, string> QueryUserSaveFileHandler;
		public Func<string, string, IEnumerable<string>, Dictionary<string, string>> QueryAutoProcParamsHandler;
		public Func<PrintOtherDocInfoArgs, bool> CallFormPrintOtherDocInfoHandler;
		public Action<string, string, string> ShowShutDownStationHandler;
		public Func<int, string, string, string[], System.Windows.Forms.DialogResult> CallFrmTextPrmDelegateHandler;
		public Action<NaklMainTableList, NaklMainTableList, SignerChecker> CorrectSignersHanlder;

		private SignerChecker _SignerChecker, _RROSignerChecker, _RTFSignerChecker;

		/// <summary>The firm's check of the signers of its tax invoices, made on first use and kept with the firm.</summary>
		public SignerChecker SignerChecker
		{
			get { return _SignerChecker ?? (_SignerChecker = new SignerChecker(FirmCode, FirmEDRPOU)); }
		}

		/// <summary>The firm's check of the signers of its cash registers' documents (RRO).</summary>
		public SignerChecker RROSignerChecker
		{
			get { return _RROSignerChecker ?? (_RROSignerChecker = new SignerChecker(FirmCode, FirmEDRPOU)); }
		}

		/// <summary>The firm's check of the signers its primary documents name.</summary>
		public SignerChecker RTFSignerChecker
		{
			get { return _RTFSignerChecker ?? (_RTFSignerChecker = new SignerChecker(FirmCode, FirmEDRPOU)); }
		}
		public Func<DataTable, string, string, Dictionary<string, object>> GetRefBookRecordHandler;
		public Func<string, string, string, string, DateTime?, List<SpecOpWebDocContact>> GetDocContactListHandler;
		public Func<string> GetWarnMessageHandler;
		public Func<string> GetWarnMessageRetHandler;
		public Func<long, bool, bool> DocFlowSubSysEnabledHandler;
		public Action ExportPlannedPdfDocumentsHandler;
		public Action<List<string>> ShowErrorHandler;
		public Action<List<string>, string> ShowFormAbsentIPNHandler;
		public Action<ZvitShared.Mechanics.ResolvePartnerFormParams> ResolvePartnerInfoMismatchHandler;
		public Func<string, Dictionary<string, string>> _GetUserConfigHandler;
		public Action<string, Dictionary<string, string>> _SaveUserConfigHandler;

		// Keys, signing and the crypto session.
		public Func<CertDS.CERTIFDataTable, DocSignState, CertSk> QueryAdditionalKeysWithCertHandler;
		public Func<CertDS.CERTIFDataTable, SignInfo, CertSk> QueryAdditionalKeyWithCertByInfoHandler;
		public Func<Ctx, SignInfo, SubSystems, List<long>, CertSk> QueryAdditionalKeysHandler;
		public Func<CertDS.CERTIFDataTable, DocSignState, CertSk> GetKeyByAnotherCertKeyHandler;
		public Func<CertDS.CERTIFDataTable, DocSignState, CertSk> QuerySkFromListHandler;
		public GetKeyFromCacheDelegate GetKeyFromCacheHandler;
		public QueryDecryptKey QueryDecryptKey;
		public QueryDocResponseDelegate QueryDocResponse;
		public IncludeSignMatrixSettingsDelegate IncludeSignMatrixSettings;
		public Func<Dictionary<LogEnum, List<ZFormPartSubSys>>, Dictionary<ZFormPartSubSys, int>, bool> QueryAllRequiredCertHandler;
		public Func<CertDS.CERTIFDataTable, bool, bool> SelectFewCertsHandler;
		public Action<List<long>, SignInfo> AddLogEvents;
		public Action BeginCryptoTransHandler;
		public Action EndCryptoTransHandler;
		public Func<bool> IsInCryptoTransHandler;
		public Action ReSetOrgInfoHandler;
		public Action ClearAllKeysHandler;

		public abstract string FirmName { get; set; }
		public abstract List<long> BundledOrgCodes { get; set; }
		public abstract List<long> ChildOrgCodes { get; set; }
		public abstract bool IsFirmJur { get; set; }
		public abstract bool IsNet { get; set; }
		public abstract string UserLogin { get; set; }
		public abstract bool RcvRepsFromChild { get; set; }
		public abstract bool SendRepsToMain { get; set; }
		public abstract bool SendKvtToMain { get; set; }
		public abstract string CurDeptPdr { get; set; }
		public abstract string CurDeptPdrName { get; set; }
		public abstract string MainOrgXchgCert { get; set; }
		public abstract SignCheckParams SignCheckParams { get; set; }
		public abstract bool CheckNaklSigner { get; }
		public abstract bool CheckRTFSigner { get; }
		public abstract bool CheckRROSigner { get; }
		public abstract bool DemoMode { get; set; }
		public abstract Guid BlockUserID { get; set; }
		public abstract bool InZvit { get; set; }
		public abstract bool UseOCSP_TSP { get; set; }
		public abstract bool UseGovTSP { get; set; }
		public abstract bool InRcvMail { get; set; }
		public abstract bool InAutoRcvMail { get; set; }
		public abstract PdfExportStatus PdfExportState { get; set; }
		public abstract bool NeedStopRcvMail { get; set; }
		public abstract bool NeedStopAutoRcvMail { get; set; }
		public abstract bool OrgHistoryDataReceived { get; set; }
		public abstract bool StartRcvMail { get; set; }
		public abstract bool DelayedRefreshing { get; set; }
		public abstract bool PrintDocRek { get; set; }
		public abstract bool UseShortCurrency { get; set; }
		public abstract bool PrintSignImages { get; set; }
		public abstract bool PrintStampImages { get; set; }
		public abstract bool PrintNamePartner { get; set; }
		public abstract int Port { get; set; }
		public abstract Guid PermanentStationId { get; set; }
		public abstract long MainOrg { get; set; }
		public abstract SharedKeysCache KeysCache { get; }
		public abstract void ClearTempKeys();
		public abstract bool ProcPtaxMessages { get; set; }

		/// <summary>Whether the program works with no application server (its objects are made in this process).</summary>
		public bool IsLocal
		{
			get { return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.OnlyLocal; }
		}

		/// <summary>Whether the automatic processing of all firms runs in one program (the monitor of the automatic processing sets it).</summary>
		public bool IsUnifiedAutoProc { get; set; }

		/// <summary>Whether the monitor of the automatic processing runs it in its own process, with no server (its start sets it).</summary>
		public static bool IsLocalAutoProc { get; set; }

		/// <summary>The program's edition the DBF imports of the utilities' invoices and acts hand to the server (which
		/// reads the files by it): the major version of the running program.</summary>
		public int GetBaseEdition()
		{
			return typeof(Ctx).Assembly.GetName().Version.Major;
		}

		/// <summary>This computer's IP address (its first IPv4 one, else the loopback), as an operation's initiator records it.</summary>
		public static string GetMachineIP()
		{
			foreach (System.Net.IPAddress address in System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName()))
			{
				if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
					return address.ToString();
			}
			return System.Net.IPAddress.Loopback.ToString();
		}

		/// <summary>Whether the licence information of the firm has been read in this context (the corporate reports' filter reads it once).</summary>
		public bool LicInfoLoaded { get; set; }

		/// <summary>When a partner's certificate was last found missing, by the partner's code, so that it is looked for again only later.</summary>
		public Dictionary<string, DateTime> _AbsentCertsList = new Dictionary<string, DateTime>();
	}
}
