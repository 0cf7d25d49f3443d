namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the tax invoices' windows that the callers read. The first commit holds none of them: each is the
	/// plain wording its name and its place of use give.
	/// </summary>
	public static class NaklResource
	{
		public static string DBFImportCancel
		{
			get { return "Перервати імпорт даних з DBF файлів?"; }
		}

		public static string WrongSelectedPeriod
		{
			get { return "Невірно обрано період: дата початку пізніша за дату закінчення."; }
		}

		public static string ThreeMonthLimit
		{
			get { return "Період не може перевищувати три місяці."; }
		}

		public static string ImportedJrnString
		{
			get { return "Накладну імпортовано"; }
		}

		public static string ReturnedJrnrString
		{
			get { return "Накладну повернуто"; }
		}

		public static string Waiting
		{
			get { return "Зачекайте, будь ласка..."; }
		}
	}
}
