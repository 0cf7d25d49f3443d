/*
 * Supplies the document editor's action hints and state titles as fixed Ukrainian strings. Plain
 * entries are instructions or headings shown to the user. Entries that return an anchor carry an
 * action name in their href, which a click handler compares to pick what to run. No member keeps
 * state, and OpenGnauRiskAnswer is the only entry with a placeholder.
 */
namespace ZvitInterface.Doc
{
	/// <summary>
	/// Texts of the document editor's actions and captions. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian,
	/// with the places that the callers' string.Format fills. BR and DOT are the line break and the bullet of the
	/// formatted action text (PossibleActionsPreparer drops "<br/>" to tell an empty one). The actions whose handler
	/// names them are links to those names: GoToParent, Fill_1100101_Dod, Exp_1100101_Json, Exp_1100101_JsonFileName
	/// (ExpC1100101ToJSON's paper form) and OpenGnauRiskAnswerLinkedDoc with the card's code (UCDocEdit2's ActionExecute),
	/// MoveDocToArchive and SendDocUrl (the RTF view's), RunScript (UCVAT's).
	/// </summary>
	public static class DocEditAction
	{
		/// <summary>
		/// A question asked before a reply to the tax service's risk query is created.
		/// QryGnauRiskAnswerLinkedDocSent is the message for when that reply has already been sent.
		/// </summary>
		public static string AskQryGnauRiskAnswerLinkedDoc
		{
			get { return "Створити відповідь на запит ДПС щодо ризиковості?"; }
		}

		/// <summary>
		/// Returns the same markup as SingleBR, so the two are interchangeable in composed text.
		/// </summary>
		public static string BR
		{
			get { return "<br/>"; }
		}

		public static string CertReqTitle
		{
			get { return "Заявка на сертифікат"; }
		}

		/// <summary>
		/// Same text as DocCheck. Likewise OpenZvit matches DocOpenZvit, and Sign matches ForSign.
		/// </summary>
		public static string Check
		{
			get { return "Перевірте документ"; }
		}

		public static string CheckMail
		{
			get { return "Перевірте пошту"; }
		}

		public static string CheckMainFromMail
		{
			get { return "Отримайте пошту, щоб побачити стан документа в головній організації"; }
		}

		public static string CheckRpl
		{
			get { return "Перевірте, чи надійшла квитанція"; }
		}

		public static string CheckedCheck
		{
			get { return "Перевірте документ ще раз після виправлення"; }
		}

		public static string CreateNaklByCheck
		{
			get { return "Створіть податкову накладну за чеком"; }
		}

		public static string CreateNewVerNakl
		{
			get { return "Створіть нову версію податкової накладної"; }
		}

		/// <summary>
		/// A bullet followed by a space, so an item's text goes right after it; DOT + Sign + BR
		/// makes one bulleted line.
		/// </summary>
		public static string DOT
		{
			get { return "• "; }
		}

		public static string DocArchived
		{
			get { return "Документ переміщено до архіву"; }
		}

		public static string DocCheck
		{
			get { return "Перевірте документ"; }
		}

		public static string DocOpenZvit
		{
			get { return "Відкрийте звіт"; }
		}

		public static string DocSendSent
		{
			get { return "Документ відправлено, очікуйте квитанцію"; }
		}

		/// <summary>
		/// A link whose href is SendDocUrl, so the text inside the anchor can change without
		/// affecting the action it triggers.
		/// </summary>
		public static string DocSendUrl
		{
			get { return "<a href=\"SendDocUrl\">Надіслати посилання на документ</a>"; }
		}

		public static string DocTitleAccepted
		{
			get { return "Прийнято"; }
		}

		public static string DocTitleReceived
		{
			get { return "Отримано"; }
		}

		public static string DocTitleRejected
		{
			get { return "Відхилено"; }
		}

		public static string DocumentTitle
		{
			get { return "Документ"; }
		}

		public static string Edit
		{
			get { return "Відредагуйте документ"; }
		}

		public static string ErrorCheck
		{
			get { return "Виправте помилки і перевірте документ ще раз"; }
		}

		public static string ErrorForSign
		{
			get { return "Підпишіть документ з помилками, якщо його можна відправляти з ними"; }
		}

		public static string ExpC1100101ToJSON
		{
			get { return "<a href=\"Exp_1100101_Json\">Експортувати в JSON</a>"; }
		}

		/// <summary>
		/// Its href differs from ExpC1100101ToJSON's only by the trailing "FileName", so both links
		/// open the same JSON export family.
		/// </summary>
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
			get { return "Підпишіть документ"; }
		}

		/// <summary>
		/// The Govqry texts give one hint for each state of a query, from new through imported,
		/// verified, signed and stamped to a second receipt or rejection. Each states where the
		/// query stands and what to do next.
		/// </summary>
		public static string GovqryErrorneous
		{
			get { return "Запит містить помилки: виправте їх"; }
		}

		public static string GovqryForSign
		{
			get { return "Запит сформовано: підпишіть його"; }
		}

		public static string GovqryForSignStamp
		{
			get { return "Накладіть печатку на запит"; }
		}

		public static string GovqryImported
		{
			get { return "Запит імпортовано: перевірте його"; }
		}

		public static string GovqryKvt2
		{
			get { return "Отримано другу квитанцію на запит"; }
		}

		public static string GovqryNew
		{
			get { return "Новий запит: заповніть і перевірте його"; }
		}

		public static string GovqryRejected
		{
			get { return "Запит відхилено"; }
		}

		public static string GovqrySigned
		{
			get { return "Запит підписано: відправте його"; }
		}

		public static string GovqryVerified
		{
			get { return "Запит перевірено: підпишіть його"; }
		}

		public static string LeaveComment
		{
			get { return "Залиште коментар"; }
		}

		public static string MakeReports
		{
			get { return "Сформуйте звіти"; }
		}

		public static string MoveDocToArchive
		{
			get { return "<a href=\"MoveDocToArchive\">Перемістити документ до архіву</a>"; }
		}

		public static string NDLimited
		{
			get { return "Документ доступний лише для перегляду"; }
		}

		/// <summary>
		/// {0} is appended straight onto the href with no separator, e.g.
		/// string.Format(OpenGnauRiskAnswer, 12345) yields href="OpenGnauRiskAnswerLinkedDoc12345".
		/// The card's code is whatever follows the fixed prefix.
		/// </summary>
		public static string OpenGnauRiskAnswer
		{
			get { return "<a href=\"OpenGnauRiskAnswerLinkedDoc{0}\">Відкрити відповідь ДПС щодо ризиковості</a>"; }
		}

		public static string OpenNaklByCheck
		{
			get { return "Відкрийте податкову накладну, створену за чеком"; }
		}

		public static string OpenZvit
		{
			get { return "Відкрийте звіт"; }
		}

		/// <summary>
		/// Paired with PartnerLicAbsentAction: this one states the problem, and that one suggests
		/// delivering the document by other means.
		/// </summary>
		public static string PartnerLicAbsent
		{
			get { return "У контрагента немає ліцензії на обмін документами"; }
		}

		public static string PartnerLicAbsentAction
		{
			get { return "Надішліть документ контрагенту іншим способом"; }
		}

		public static string QMoveToArchive
		{
			get { return "Перемістити документ до архіву?"; }
		}

		/// <summary>
		/// The variant of QMoveToArchive for when automatic archiving is switched on, asking
		/// whether to archive now.
		/// </summary>
		public static string QMoveToArchiveReal
		{
			get { return "Увімкнено автоматичне архівування. Перемістити документ до архіву зараз?"; }
		}

		public static string QryGnauRiskAnswerLinkedDocSent
		{
			get { return "Відповідь на запит ДПС щодо ризиковості вже відправлено."; }
		}

		public static string QryOpen
		{
			get { return "<a href=\"GoToParent\">Відкрити пов'язаний запит</a>"; }
		}

		/// <summary>
		/// ReadKvt1, ReadKvt2 and ReadLastKvt ask the user to read the first, the second or the
		/// latest receipt.
		/// </summary>
		public static string ReadKvt1
		{
			get { return "Прочитайте першу квитанцію"; }
		}

		public static string ReadKvt2
		{
			get { return "Прочитайте другу квитанцію"; }
		}

		public static string ReadLastKvt
		{
			get { return "Прочитайте останню квитанцію"; }
		}

		public static string ReportTitle
		{
			get { return "Звіт"; }
		}

		public static string RestoreFromTrashAction
		{
			get { return "Відновіть документ з кошика"; }
		}

		public static string RunScript
		{
			get { return "<a href=\"RunScript\">Виконати додаткові дії</a>"; }
		}

		public static string SaveCryptDoc
		{
			get { return "Збережіть зашифрований документ"; }
		}

		public static string Send
		{
			get { return "Відправте документ"; }
		}

		public static string SendDocs
		{
			get { return "Відправте документи"; }
		}

		public static string SendSent
		{
			get { return "Відправте документ повторно"; }
		}

		public static string SendSignedPrivate
		{
			get { return "Відправте підписаний документ власними засобами"; }
		}

		/// <summary>
		/// SendToChild, SendToCorp and SendToPdr name the recipient within the organisation's
		/// structure: a subsidiary, the head organisation or a division.
		/// </summary>
		public static string SendToChild
		{
			get { return "Надішліть документ дочірній організації"; }
		}

		public static string SendToCorp
		{
			get { return "Надішліть документ головній організації"; }
		}

		public static string SendToPdr
		{
			get { return "Надішліть документ підрозділу"; }
		}

		public static string Sign
		{
			get { return "Підпишіть документ"; }
		}

		/// <summary>
		/// The plural of Sign, for several documents at once.
		/// </summary>
		public static string SingDocs
		{
			get { return "Підпишіть документи"; }
		}

		public static string SingleBR
		{
			get { return "<br/>"; }
		}

		/// <summary>
		/// The Title texts are headings for the document's state. The For…Sign variants say whose
		/// signature or stamp is still awaited: the accountant's, the director's, anyone's or the
		/// stamp.
		/// </summary>
		public static string TitleAccepted
		{
			get { return "Документ прийнято"; }
		}

		public static string TitleChecked
		{
			get { return "Документ перевірено"; }
		}

		public static string TitleDelivered
		{
			get { return "Документ доставлено"; }
		}

		public static string TitleDeliveredToMain
		{
			get { return "Документ доставлено до головної організації"; }
		}

		public static string TitleError
		{
			get { return "Документ містить помилки"; }
		}

		public static string TitleForBuhSign
		{
			get { return "Документ очікує підпису бухгалтера"; }
		}

		public static string TitleForDirSign
		{
			get { return "Документ очікує підпису керівника"; }
		}

		public static string TitleForSignAnybody
		{
			get { return "Документ очікує підпису"; }
		}

		public static string TitleForStampSign
		{
			get { return "Документ очікує печатки"; }
		}

		public static string TitleHasKvt1
		{
			get { return "Отримано першу квитанцію"; }
		}

		public static string TitleImported
		{
			get { return "Документ імпортовано"; }
		}

		public static string TitleNew
		{
			get { return "Новий документ"; }
		}

		public static string TitleNewZvit
		{
			get { return "Новий звіт"; }
		}

		public static string TitleRejected
		{
			get { return "Документ відхилено"; }
		}

		public static string TitleSent
		{
			get { return "Документ відправлено"; }
		}

		public static string TitleSigned
		{
			get { return "Документ підписано"; }
		}
	}
}
