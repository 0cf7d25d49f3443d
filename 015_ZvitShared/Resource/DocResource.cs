namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the document views that the callers read. The first commit holds none of them: each is the
	/// plain wording its name and its place of use give.
	/// </summary>
	public static class DocResource
	{
		/// <summary>The caption of the question for the reason a received document is returned.</summary>
		public static string ReturnCommentCaption
		{
			get { return "Причина повернення документа"; }
		}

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
	}
}
