namespace ZvitInterface.Properties
{
	/// <summary>
	/// Messages of the monthly personified report's import. The first commit holds no texts for them; each text is
	/// the plain wording of its name in Ukrainian.
	/// </summary>
	public static class MonthPers
	{
		public static string Tab05WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 5 (DBF невірної структури)."; }
		}

		public static string Tab06WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 6 (DBF невірної структури)."; }
		}

		public static string Tab07WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 7 (DBF невірної структури)."; }
		}

		public static string Tab08WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 8 (DBF невірної структури)."; }
		}

		public static string Tab09WrongDbfFile
		{
			get { return "Файл {0} не є файлом таблиці 9 (DBF невірної структури)."; }
		}
	}
}
