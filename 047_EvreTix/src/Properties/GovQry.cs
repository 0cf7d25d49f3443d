namespace EvreTix.Properties
{
	/// <summary>
	/// Texts of the register of the requests to the tax office (GovQry) and of its budget settlements. The first commit
	/// holds no texts for them; each text is the plain wording of its name in Ukrainian.
	/// </summary>
	internal static class GovQry
	{
		public static string AccCaption
		{
			get { return "Бюджетні розрахунки"; }
		}

		public static string Caption
		{
			get { return "Запити до ДПС"; }
		}

		public static string DelQry
		{
			get { return "Видалити вибраний запит?"; }
		}

		public static string DelQry2
		{
			get { return "Видалити вибрані запити?"; }
		}
	}
}
