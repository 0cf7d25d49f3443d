namespace ZvitInterface.Cert
{
	/// <summary>
	/// Messages of the certificate requests. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	public static class CertReqDocEditAction
	{
		public static string AcceptReq
		{
			get { return "Прийміть заявку"; }
		}

		public static string CertReqResBlocked
		{
			get { return "Документ заявки «{0}» заблоковано іншим користувачем."; }
		}

		public static string ChangeSKPwdMsg
		{
			get { return "Пароль секретного ключа змінено, ключ збережено у файлі {0}."; }
		}

		public static string DelDocCheckMess
		{
			get { return "Документи, що вже пройшли обмін, не можна видалити."; }
		}

		public static string DelQuery
		{
			get { return "Видалити заявку?"; }
		}

		public static string DelSomeQry
		{
			get { return "Видалити вибрані заявки?"; }
		}

		public static string ErrWriteFile
		{
			get { return "Не вдалося записати файл {0}."; }
		}

		public static string OpenFileDlgTitle
		{
			get { return "Виберіть папку, в якій зберегти секретний ключ"; }
		}

		public static string RejectReq
		{
			get { return "Відхиліть заявку"; }
		}

		public static string ReqTitleName
		{
			get { return "заявка на сертифікат"; }
		}
	}
}
