namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the automatic processing's journal and of its choice of subscribers. The first commit holds none
	/// of them: each is the plain wording its name and its place of use give; the DocsCase texts are the three forms
	/// of the count of documents (1, 2 to 4, 5 and more).
	/// </summary>
	public static class SubScrRes
	{
		public static string ProcStopMessage
		{
			get { return "Триває зупинка автоматичної обробки..."; }
		}

		public static string DocsCase1
		{
			get { return "{0} документ"; }
		}

		public static string DocsCase2
		{
			get { return "{0} документи"; }
		}

		public static string DocsCase3
		{
			get { return "{0} документів"; }
		}

		public static string SaveChanges
		{
			get { return "Зберегти зміни?"; }
		}

		public static string ErrAddrExists
		{
			get { return "Така адреса вже є у списку"; }
		}
	}
}
