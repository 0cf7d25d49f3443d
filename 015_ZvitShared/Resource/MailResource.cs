namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the mail mechanics that the callers read. The first commit holds none of them: each is the plain
	/// wording its name and its place of use give.
	/// </summary>
	public static class MailResource
	{
		public static string WaitRcv
		{
			get { return "Отримання пошти..."; }
		}

		public static string ProtoEmpty
		{
			get { return "Протокол обміну поштою порожній."; }
		}

		public static string DelMailLog
		{
			get { return "Видалити журнал поштового обміну?"; }
		}

		public static string FileDeleteSuccessed
		{
			get { return "Файл успішно видалено."; }
		}

		/// <summary>The mail's test mode sends to the test address ({0}) instead of the chosen one.</summary>
		public static string MailTestWarn
		{
			get { return "Увімкнено тестовий режим пошти: лист буде надіслано на тестову адресу {0}."; }
		}

		/// <summary>The partner has no code (EDRPOU), so it cannot become an address-book entry.</summary>
		public static string EmptyEdrpou
		{
			get { return "У контрагента не вказано код ЄДРПОУ."; }
		}
	}
}
