namespace EvreTix.Nakl.FiscalAcc
{
	/// <summary>
	/// Messages of the VAT accounting documents and their register. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian.
	/// </summary>
	internal static class FiscalAccRes
	{
		public static string HandEditAutoLoad
		{
			get { return "Документ змінено вручну. Автоматичне заповнення вимкнено."; }
		}

		public static string HandEdited
		{
			get { return "Змінено вручну. "; }
		}

		public static string NoVATDocInPeriod
		{
			get { return "За цей період немає документів з ПДВ."; }
		}

		public static string RecalDoc
		{
			get { return "Перерахувати документ"; }
		}

		public static string ReloadQRY
		{
			get { return "Перезавантажити дані запиту?"; }
		}

		public static string ReloadRNN
		{
			get { return "Перезавантажити дані з реєстру податкових накладних"; }
		}

		public static string RNNAbsent
		{
			get { return "Реєстр податкових накладних за цей період відсутній. Продовжити?"; }
		}

		public static string WaitLoadValues
		{
			get { return "Завантаження значень..."; }
		}
	}
}
