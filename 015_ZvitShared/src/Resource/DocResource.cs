/*
 * Holds the document views' captions, state titles and actions as fixed Ukrainian strings from
 * static getters with no state. Most action texts are HTML anchors: the href value (Accept, Sign,
 * Send, Edit and the like) is the key the link carries, and the inner text is what the user reads,
 * so each can change without the other. Several anchors share one href, and some share all their
 * text. The plain-text members carry no markup, and DocKvt1 is the only one with composite-format
 * places.
 */
namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the document views that the callers read. The first commit holds none of them: each is the
	/// plain wording its name and its place of use give.
	/// </summary>
	public static class DocResource
	{
		/// <summary>
		/// Same wording as NaklResource.Waiting. Changing one leaves the other as it is.
		/// </summary>
		public static string waittext
		{
			get { return "Зачекайте, будь ласка..."; }
		}

		/// <summary>
		/// Worded as a question that a yes answer confirms. LinkDocWarning2 differs only in calling
		/// the linked operation the previous one.
		/// </summary>
		public static string LinkDocWarning1
		{
			get { return "Документ уже пов'язано з іншою операцією. Пов'язати його ще й з цією?"; }
		}

		public static string LinkDocWarning2
		{
			get { return "Документ пов'язано з попередньою операцією. Пов'язати його з цією?"; }
		}

		public static string SetExecutedCommentCaption
		{
			get { return "Коментар до виконання"; }
		}

		public static string SetRevokedCommentCaption
		{
			get { return "Коментар до відкликання"; }
		}

		public static string SetTerminatedCommentCaption
		{
			get { return "Коментар до припинення"; }
		}

		public static string NewVersionCommentCaption
		{
			get { return "Коментар до нової версії"; }
		}

		public static string LinkedDocsCustomTabName
		{
			get { return "Пов'язані документи"; }
		}

		public static string VerCustomTabName
		{
			get { return "Версії"; }
		}

		/// <summary>
		/// MoveToTrash and RestoreFromTrash are the only hrefs in this class that name a trash
		/// move. The quotes inside the attribute are escaped as \" so the literal stays one C#
		/// string.
		/// </summary>
		public static string MoveToTrashAction
		{
			get { return "<a href=\"MoveToTrash\">Перемістити до кошика</a>"; }
		}

		public static string RestoreFromTrashAction
		{
			get { return "<a href=\"RestoreFromTrash\">Відновити з кошика</a>"; }
		}

		/// <summary>
		/// A full sentence that gives the reason acceptance is refused, with no action link.
		/// </summary>
		public static string HasAutoEdition
		{
			get { return "Шаблон документа має ознаку автоматичного редагування, тому документ не можна прийняти."; }
		}

		/// <summary>
		/// The receipt of a received primary document: {0} the sender's EDRPOU, {1} and {2} its author's name and
		/// e-mail, {3} and {4} the receiver's EDRPOU and name, {5} when it was sent, {6} and {7} the date and time it
		/// was received, {8} the template's code, {9} the document's name.
		/// </summary>
		public static string DocKvt1
		{
			// The places run out of order, with {9} first and {0} in the middle. A caller must
			// pass at least ten arguments in index order, not reading order, because with nine or
			// fewer string.Format throws FormatException.
			get { return "Документ \"{9}\" ({8}), надісланий {5} відправником з кодом ЄДРПОУ {0} ({1}, {2}), отримано {6} о {7} одержувачем з кодом ЄДРПОУ {3} ({4})."; }
		}

		/// <summary>The action on a received document: accept it.</summary>
		public static string AcceptAction
		{
			// Plain text with no anchor, unlike AcceptActionSev, so it carries no href key.
			get { return "Прийняти документ"; }
		}

		/// <summary>The action on a received document: refuse it with a comment (discuss).</summary>
		public static string DiscussAction
		{
			// The words match DiscussActionSev's link text, but there is no anchor around them.
			get { return "Відмовити з коментарем"; }
		}

		public static string AcceptActionSev
		{
			get { return "<a href=\"Accept\">Погодити договір</a>"; }
		}

		/// <summary>
		/// AcceptActionSev, AcceptPctAction and AcceptPctAction1 return the same anchor with href
		/// Accept. Editing one of them does not change the others.
		/// </summary>
		public static string AcceptPctAction
		{
			get { return "<a href=\"Accept\">Погодити договір</a>"; }
		}

		public static string AcceptPctAction1
		{
			get { return "<a href=\"Accept\">Погодити договір</a>"; }
		}

		/// <summary>
		/// ApproveAction, ApproveIncoming and RespAction all carry href Approve, so the link key
		/// does not tell them apart and only their text differs.
		/// </summary>
		public static string ApproveAction
		{
			get { return "<a href=\"Approve\">Погодити документ</a>"; }
		}

		public static string ApproveIncoming
		{
			get { return "<a href=\"Approve\">Погодити вхідний документ</a>"; }
		}

		public static string ArchivePctAction
		{
			get { return "<a href=\"Archive\">Перемістити договір до архіву</a>"; }
		}

		public static string CancelAction
		{
			get { return "<a href=\"Cancel\">Анулювати документ</a>"; }
		}

		public static string CreateAnswerSev
		{
			get { return "<a href=\"CreateAnswerSev\">Створити відповідь</a>"; }
		}

		public static string DiscussActionSev
		{
			get { return "<a href=\"Discuss\">Відмовити з коментарем</a>"; }
		}

		public static string DiscussPctAction
		{
			get { return "<a href=\"Discuss\">Повернути договір з коментарем</a>"; }
		}

		public static string EditAction
		{
			get { return "<a href=\"Edit\">Редагувати документ</a>"; }
		}

		public static string EditPctAction
		{
			get { return "<a href=\"Edit\">Редагувати договір</a>"; }
		}

		/// <summary>
		/// EditRevisionAction and EditRevisionPctAction share href Edit with EditAction and
		/// EditPctAction. The revision meaning rests only on the visible text.
		/// </summary>
		public static string EditRevisionAction
		{
			get { return "<a href=\"Edit\">Створити нову редакцію документа</a>"; }
		}

		public static string EditRevisionPctAction
		{
			get { return "<a href=\"Edit\">Створити нову редакцію договору</a>"; }
		}

		public static string ExecutedPctAction
		{
			get { return "<a href=\"SetExecuted\">Договір виконано</a>"; }
		}

		/// <summary>
		/// The href here is ToSign, not the Sign that SignAction and SignPctAction use, so the two
		/// keys stay distinct.
		/// </summary>
		public static string ForSignAction
		{
			get { return "<a href=\"ToSign\">Передати на підпис</a>"; }
		}

		public static string ForSignPctAction
		{
			get { return "<a href=\"ToSign\">Передати договір на підпис</a>"; }
		}

		public static string OpenAction
		{
			get { return "<a href=\"Open\">Відкрити документ</a>"; }
		}

		public static string OpenPctAction
		{
			get { return "<a href=\"Open\">Відкрити договір</a>"; }
		}

		public static string RespAction
		{
			get { return "<a href=\"Approve\">Надати відповідь</a>"; }
		}

		/// <summary>
		/// RespHrefAction and SignHrefAction use the keys ApproveHref and SignHref, which are
		/// distinct from Approve and Sign.
		/// </summary>
		public static string RespHrefAction
		{
			get { return "<a href=\"ApproveHref\">Надіслати посилання для відповіді</a>"; }
		}

		public static string RevokedPctAction
		{
			get { return "<a href=\"SetRevoked\">Відкликати договір</a>"; }
		}

		public static string SendAction
		{
			get { return "<a href=\"Send\">Відправити документ</a>"; }
		}

		public static string SendPctAction
		{
			get { return "<a href=\"Send\">Відправити договір контрагенту</a>"; }
		}

		public static string SignAction
		{
			get { return "<a href=\"Sign\">Підписати документ</a>"; }
		}

		public static string SignHrefAction
		{
			get { return "<a href=\"SignHref\">Надіслати посилання для підписання</a>"; }
		}

		public static string SignPctAction
		{
			get { return "<a href=\"Sign\">Підписати договір</a>"; }
		}

		public static string TerminatedPctAction
		{
			get { return "<a href=\"SetTerminated\">Розірвати договір</a>"; }
		}

		/// <summary>
		/// DocRevoked and the Title members below are plain titles with no markup or places.
		/// </summary>
		public static string DocRevoked
		{
			get { return "Документ відкликано"; }
		}

		public static string TitleAccepted
		{
			get { return "Документ прийнято"; }
		}

		public static string TitleArchive
		{
			get { return "Документ в архіві"; }
		}

		public static string TitleCanceled
		{
			get { return "Документ анульовано"; }
		}

		public static string TitleChecked
		{
			get { return "Документ перевірено"; }
		}

		public static string TitleDelivered
		{
			get { return "Документ доставлено"; }
		}

		/// <summary>
		/// Unlike the other TitleFor members, this one names no signer role.
		/// </summary>
		public static string TitleForAnybodyNotStampSign
		{
			get { return "Документ очікує на підпис"; }
		}

		public static string TitleForBuhSign
		{
			get { return "Документ очікує на підпис бухгалтера"; }
		}

		public static string TitleForDirSign
		{
			get { return "Документ очікує на підпис керівника"; }
		}

		public static string TitleForEmplSign
		{
			get { return "Документ очікує на підпис співробітника"; }
		}

		public static string TitleForResponse
		{
			get { return "Документ очікує на відповідь"; }
		}

		public static string TitleForStampSign
		{
			get { return "Документ очікує на підпис печаткою"; }
		}

		public static string TitleImported
		{
			get { return "Документ імпортовано"; }
		}

		public static string TitleNew
		{
			get { return "Новий документ"; }
		}

		public static string TitleReceived
		{
			get { return "Документ отримано"; }
		}

		public static string TitleRejected
		{
			get { return "Документ відхилено"; }
		}

		public static string TitleReturned
		{
			get { return "Документ повернуто"; }
		}

		public static string TitleSent
		{
			get { return "Документ відправлено"; }
		}

		public static string TitleSigned
		{
			get { return "Документ підписано"; }
		}

		public static string TitleTryCancel
		{
			get { return "Документ очікує на анулювання"; }
		}

		/// <summary>The caption of the question for the reason a received document is returned.</summary>
		public static string ReturnCommentCaption
		{
			get { return "Причина повернення документа"; }
		}
	}
}
