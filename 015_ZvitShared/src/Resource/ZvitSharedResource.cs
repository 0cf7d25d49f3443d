/*
 * Returns fixed Ukrainian texts that other code reads by name. Each property's getter returns one
 * constant string literal, with no culture lookup and no shared state, so the texts can be read in
 * any order and always come back the same.
 */
namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of ZvitShared that the callers read. The first commit holds none of them: each is the plain wording
	/// its name and its place of use give.
	/// </summary>
	public static class ZvitSharedResource
	{
		public static string SubjectReceived
		{
			get { return "Документ отримано"; }
		}

		public static string SubjectAccepted
		{
			get { return "Документ прийнято"; }
		}

		public static string SubjectReturned
		{
			get { return "Документ повернуто"; }
		}

		public static string SubjectRevoked
		{
			get { return "Документ відкликано"; }
		}

		public static string RevokeAccepted
		{
			get { return "Відкликання прийнято"; }
		}

		public static string RevokeRefused
		{
			get { return "Відкликання відхилено"; }
		}

		public static string SndTxtRplc
		{
			get { return "Відправлено"; }
		}

		public static string RcvTxtRplc
		{
			get { return "Отримано"; }
		}

		public static string RcvDocTxtRplc
		{
			get { return "Отримано документ"; }
		}

		public static string FromTxtRplc
		{
			// Has a space on both sides, so two texts can be joined with it and need no further
			// spacing: "A" + FromTxtRplc + "B" gives "A від B".
			get { return " від "; }
		}

		public static string RplSignedBy
		{
			// Ends with a colon and a space, so a signer's name can be appended right after it.
			get { return "Відповідь підписав: "; }
		}

		public static string DocHasReplaced
		{
			get { return "Документ замінено новою версією."; }
		}

		public static string DocIsBlocked
		{
			get { return "Документ заблоковано."; }
		}

		public static string DocsBlocked
		{
			// Ends with a colon, unlike DocIsBlocked, which ends with a full stop, so text
			// appended to it follows the colon directly.
			get { return "Документи заблоковано:"; }
		}

		public static string CmplInvalid
		{
			get { return "Комплект підписів недійсний: ключі відсутні або пошкоджені."; }
		}

		public static string QueryEditSignCmpl
		{
			get { return "Комплект підписів не налаштовано. Налаштувати комплект підписів?"; }
		}

		public static string ErrCorpInpLic
		{
			get { return "Ліцензія не дозволяє приймати корпоративні звіти."; }
		}

		public static string SignDocImported
		{
			get { return "Підписаний документ імпортовано"; }
		}

		public static string PQSendQuery
		{
			get { return "Надіслати запит"; }
		}

		public static string PQSendQueryAgain
		{
			get { return "Надіслати запит повторно"; }
		}

		public static string PQSendStatusQuery
		{
			get { return "Надіслати запит про стан"; }
		}
	}
}
