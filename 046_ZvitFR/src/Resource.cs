namespace ZvitFR
{
	/// <summary>
	/// The texts of the report templates that the callers read. The first commit holds none of them: each is the plain
	/// wording its name and its place of use give.
	/// </summary>
	public static class Resource
	{
		public static string EmptyValue
		{
			get { return "Значення не заповнене"; }
		}

		public static string DuplicateValue
		{
			get { return "Таке значення вже існує"; }
		}

		public static string FRTmplRstCaption
		{
			get { return "Шаблони звітів"; }
		}
	}
}
