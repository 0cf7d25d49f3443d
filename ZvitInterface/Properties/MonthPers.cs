namespace ZvitInterface.Properties
{
	/// <summary>
	/// Messages of the monthly personified report's import. The first commit holds no texts for them; each text is
	/// the plain wording of its name.
	/// </summary>
	public static class MonthPers
	{
		public static string Tab05WrongDbfFile
		{
			get { return "Tab05 wrong dbf file: {0}"; }
		}

		public static string Tab06WrongDbfFile
		{
			get { return "Tab06 wrong dbf file: {0}"; }
		}

		public static string Tab07WrongDbfFile
		{
			get { return "Tab07 wrong dbf file: {0}"; }
		}

		public static string Tab08WrongDbfFile
		{
			get { return "Tab08 wrong dbf file: {0}"; }
		}

		public static string Tab09WrongDbfFile
		{
			get { return "Tab09 wrong dbf file: {0}"; }
		}
	}
}
