namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the document views that the callers read. The first commit holds none of them: each is the
	/// plain wording its name and its place of use give.
	/// </summary>
	public static class DocResource
	{
		public static string waittext
		{
			get { return "Зачекайте, будь ласка..."; }
		}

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

		public static string MoveToTrashAction
		{
			get { return "Перемістити до кошика"; }
		}

		public static string RestoreFromTrashAction
		{
			get { return "Відновити з кошика"; }
		}

		public static string HasAutoEdition
		{
			get { return "Шаблон документа має ознаку автоматичного редагування, тому документ не можна прийняти."; }
		}

		/// <summary>The action on a received document: accept it.</summary>
		public static string AcceptAction
		{
			get { return "Прийняти документ"; }
		}

		/// <summary>The action on a received document: refuse it with a comment (discuss).</summary>
		public static string DiscussAction
		{
			get { return "Відмовити з коментарем"; }
		}

		// The documents' actions and states as the actions' preparer (PossibleActionsPreparer) writes them.
		public static string AcceptActionSev
		{
			get { return "Прийняти документ СЕВ ОВВ"; }
		}

		public static string AcceptPctAction
		{
			get { return "Погодити договір"; }
		}

		public static string AcceptPctAction1
		{
			get { return "Погодити"; }
		}

		public static string ApproveAction
		{
			get { return "Погодити документ"; }
		}

		public static string ApproveIncoming
		{
			get { return "Погодити вхідний документ"; }
		}

		public static string ArchivePctAction
		{
			get { return "Перемістити договір до архіву"; }
		}

		public static string CancelAction
		{
			get { return "Скасувати документ"; }
		}

		public static string CreateAnswerSev
		{
			get { return "Створити відповідь"; }
		}

		public static string DiscussActionSev
		{
			get { return "Повернути документ СЕВ ОВВ з коментарем"; }
		}

		public static string DiscussPctAction
		{
			get { return "Повернути договір на обговорення"; }
		}

		public static string DocRevoked
		{
			get { return "Документ відкликано"; }
		}

		public static string EditAction
		{
			get { return "Редагувати документ"; }
		}

		public static string EditPctAction
		{
			get { return "Редагувати договір"; }
		}

		public static string EditRevisionAction
		{
			get { return "Створити нову редакцію документа"; }
		}

		public static string EditRevisionPctAction
		{
			get { return "Створити нову редакцію договору"; }
		}

		public static string ExecutedPctAction
		{
			get { return "Договір виконано"; }
		}

		public static string ForSignAction
		{
			get { return "Передати на підпис"; }
		}

		public static string ForSignPctAction
		{
			get { return "Передати договір на підпис"; }
		}

		public static string OpenAction
		{
			get { return "Відкрити документ"; }
		}

		public static string OpenPctAction
		{
			get { return "Відкрити договір"; }
		}

		public static string RespAction
		{
			get { return "Погодити (відповідальна особа)"; }
		}

		public static string RespHrefAction
		{
			get { return "Надіслати посилання для погодження"; }
		}

		public static string RevokedPctAction
		{
			get { return "Договір відкликано"; }
		}

		public static string SendAction
		{
			get { return "Відправити документ"; }
		}

		public static string SendPctAction
		{
			get { return "Відправити договір"; }
		}

		public static string SignAction
		{
			get { return "Підписати документ"; }
		}

		public static string SignHrefAction
		{
			get { return "Надіслати посилання для підписання"; }
		}

		public static string SignPctAction
		{
			get { return "Підписати договір"; }
		}

		public static string TerminatedPctAction
		{
			get { return "Договір припинено"; }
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
			get { return "Документ скасовано"; }
		}

		public static string TitleChecked
		{
			get { return "Документ перевірено"; }
		}

		public static string TitleDelivered
		{
			get { return "Документ доставлено"; }
		}

		public static string TitleForAnybodyNotStampSign
		{
			get { return "Документ очікує підпису"; }
		}

		public static string TitleForBuhSign
		{
			get { return "Документ очікує підпису бухгалтера"; }
		}

		public static string TitleForDirSign
		{
			get { return "Документ очікує підпису директора"; }
		}

		public static string TitleForEmplSign
		{
			get { return "Документ очікує підпису співробітника"; }
		}

		public static string TitleForResponse
		{
			get { return "Документ очікує погодження"; }
		}

		public static string TitleForStampSign
		{
			get { return "Документ очікує печатки підприємства"; }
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
			get { return "Документ очікує скасування"; }
		}
	}
}
