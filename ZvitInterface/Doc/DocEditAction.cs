namespace ZvitInterface.Doc
{
	/// <summary>
	/// Texts of the document editor's actions and captions. The first commit holds no texts for them; each text is the plain wording of its name,
	/// with the places that the callers' string.Format fills. BR and DOT are the line break and the bullet of the
	/// formatted action text (PossibleActionsPreparer drops "<br/>" to tell an empty one). The actions whose handler
	/// names them are links to those names: GoToParent, Fill_1100101_Dod, Exp_1100101_Json, Exp_1100101_JsonFileName
	/// (ExpC1100101ToJSON's paper form) and OpenGnauRiskAnswerLinkedDoc with the card's code (UCDocEdit2's ActionExecute),
	/// MoveDocToArchive and SendDocUrl (the RTF view's), RunScript (UCVAT's).
	/// </summary>
	public static class DocEditAction
	{
		public static string AskQryGnauRiskAnswerLinkedDoc
		{
			get { return "Ask qry gnau risk answer linked doc"; }
		}

		public static string BR
		{
			get { return "<br/>"; }
		}

		public static string CertReqTitle
		{
			get { return "Cert req title"; }
		}

		public static string Check
		{
			get { return "Check"; }
		}

		public static string CheckMail
		{
			get { return "Check mail"; }
		}

		public static string CheckMainFromMail
		{
			get { return "Check main from mail"; }
		}

		public static string CheckRpl
		{
			get { return "Check rpl"; }
		}

		public static string CheckedCheck
		{
			get { return "Checked check"; }
		}

		public static string CreateNaklByCheck
		{
			get { return "Create nakl by check"; }
		}

		public static string CreateNewVerNakl
		{
			get { return "Create new ver nakl"; }
		}

		public static string DOT
		{
			get { return "• "; }
		}

		public static string DocArchived
		{
			get { return "Doc archived"; }
		}

		public static string DocCheck
		{
			get { return "Doc check"; }
		}

		public static string DocOpenZvit
		{
			get { return "Doc open zvit"; }
		}

		public static string DocSendSent
		{
			get { return "Doc send sent"; }
		}

		public static string DocSendUrl
		{
			get { return "<a href=\"SendDocUrl\">Надіслати посилання на документ</a>"; }
		}

		public static string DocTitleAccepted
		{
			get { return "Doc title accepted"; }
		}

		public static string DocTitleReceived
		{
			get { return "Doc title received"; }
		}

		public static string DocTitleRejected
		{
			get { return "Doc title rejected"; }
		}

		public static string DocumentTitle
		{
			get { return "Document title"; }
		}

		public static string Edit
		{
			get { return "Edit"; }
		}

		public static string ErrorCheck
		{
			get { return "Error check"; }
		}

		public static string ErrorForSign
		{
			get { return "Error for sign"; }
		}

		public static string ExpC1100101ToJSON
		{
			get { return "<a href=\"Exp_1100101_Json\">Експортувати в JSON</a>"; }
		}

		public static string ExpC1100101ToJSONPaper
		{
			get { return "<a href=\"Exp_1100101_JsonFileName\">Експортувати в JSON для паперової форми</a>"; }
		}

		public static string FillC1100101Dod
		{
			get { return "<a href=\"Fill_1100101_Dod\">Заповнити додаток</a>"; }
		}

		public static string ForSign
		{
			get { return "For sign"; }
		}

		public static string GovqryErrorneous
		{
			get { return "Govqry errorneous"; }
		}

		public static string GovqryForSign
		{
			get { return "Govqry for sign"; }
		}

		public static string GovqryForSignStamp
		{
			get { return "Govqry for sign stamp"; }
		}

		public static string GovqryImported
		{
			get { return "Govqry imported"; }
		}

		public static string GovqryKvt2
		{
			get { return "Govqry kvt2"; }
		}

		public static string GovqryNew
		{
			get { return "Govqry new"; }
		}

		public static string GovqryRejected
		{
			get { return "Govqry rejected"; }
		}

		public static string GovqrySigned
		{
			get { return "Govqry signed"; }
		}

		public static string GovqryVerified
		{
			get { return "Govqry verified"; }
		}

		public static string LeaveComment
		{
			get { return "Leave comment"; }
		}

		public static string MakeReports
		{
			get { return "Make reports"; }
		}

		public static string MoveDocToArchive
		{
			get { return "<a href=\"MoveDocToArchive\">Перемістити документ до архіву</a>"; }
		}

		public static string NDLimited
		{
			get { return "Nd limited"; }
		}

		public static string OpenGnauRiskAnswer
		{
			get { return "<a href=\"OpenGnauRiskAnswerLinkedDoc{0}\">Відкрити відповідь ДПС щодо ризиковості</a>"; }
		}

		public static string OpenNaklByCheck
		{
			get { return "Open nakl by check"; }
		}

		public static string OpenZvit
		{
			get { return "Open zvit"; }
		}

		public static string PartnerLicAbsent
		{
			get { return "Partner lic absent"; }
		}

		public static string PartnerLicAbsentAction
		{
			get { return "Partner lic absent action"; }
		}

		public static string QMoveToArchive
		{
			get { return "Q move to archive"; }
		}

		public static string QMoveToArchiveReal
		{
			get { return "Q move to archive real"; }
		}

		public static string QryGnauRiskAnswerLinkedDocSent
		{
			get { return "Qry gnau risk answer linked doc sent"; }
		}

		public static string QryOpen
		{
			get { return "<a href=\"GoToParent\">Відкрити пов'язаний запит</a>"; }
		}

		public static string ReadKvt1
		{
			get { return "Read kvt1"; }
		}

		public static string ReadKvt2
		{
			get { return "Read kvt2"; }
		}

		public static string ReadLastKvt
		{
			get { return "Read last kvt"; }
		}

		public static string ReportTitle
		{
			get { return "Report title"; }
		}

		public static string RestoreFromTrashAction
		{
			get { return "Restore from trash action"; }
		}

		public static string RunScript
		{
			get { return "<a href=\"RunScript\">Виконати додаткові дії</a>"; }
		}

		public static string SaveCryptDoc
		{
			get { return "Save crypt doc"; }
		}

		public static string Send
		{
			get { return "Send"; }
		}

		public static string SendDocs
		{
			get { return "Send docs"; }
		}

		public static string SendSent
		{
			get { return "Send sent"; }
		}

		public static string SendSignedPrivate
		{
			get { return "Send signed private"; }
		}

		public static string SendToChild
		{
			get { return "Send to child"; }
		}

		public static string SendToCorp
		{
			get { return "Send to corp"; }
		}

		public static string SendToPdr
		{
			get { return "Send to pdr"; }
		}

		public static string Sign
		{
			get { return "Sign"; }
		}

		public static string SingDocs
		{
			get { return "Sing docs"; }
		}

		public static string SingleBR
		{
			get { return "<br/>"; }
		}

		public static string TitleAccepted
		{
			get { return "Title accepted"; }
		}

		public static string TitleChecked
		{
			get { return "Title checked"; }
		}

		public static string TitleDelivered
		{
			get { return "Title delivered"; }
		}

		public static string TitleDeliveredToMain
		{
			get { return "Title delivered to main"; }
		}

		public static string TitleError
		{
			get { return "Title error"; }
		}

		public static string TitleForBuhSign
		{
			get { return "Title for buh sign"; }
		}

		public static string TitleForDirSign
		{
			get { return "Title for dir sign"; }
		}

		public static string TitleForSignAnybody
		{
			get { return "Title for sign anybody"; }
		}

		public static string TitleForStampSign
		{
			get { return "Title for stamp sign"; }
		}

		public static string TitleHasKvt1
		{
			get { return "Title has kvt1"; }
		}

		public static string TitleImported
		{
			get { return "Title imported"; }
		}

		public static string TitleNew
		{
			get { return "Title new"; }
		}

		public static string TitleNewZvit
		{
			get { return "Title new zvit"; }
		}

		public static string TitleRejected
		{
			get { return "Title rejected"; }
		}

		public static string TitleSent
		{
			get { return "Title sent"; }
		}

		public static string TitleSigned
		{
			get { return "Title signed"; }
		}
	}
}
