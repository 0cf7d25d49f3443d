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

		/// <summary>
		/// The receipt of a received primary document: {0} the sender's EDRPOU, {1} and {2} its author's name and
		/// e-mail, {3} and {4} the receiver's EDRPOU and name, {5} when it was sent, {6} and {7} the date and time it
		/// was received, {8} the template's code, {9} the document's name.
		/// </summary>
		public static string DocKvt1
		{
			get { return "Документ \"{9}\" ({8}), надісланий {5} відправником з кодом ЄДРПОУ {0} ({1}, {2}), отримано {6} о {7} одержувачем з кодом ЄДРПОУ {3} ({4})."; }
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
