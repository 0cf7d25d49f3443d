namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The names of the states of the documents of the executive bodies' exchange (SEV OVV) that the registers' state list
	/// offers. The first commit holds no text of them: each is worded from the state it names.
	/// </summary>
	public static class ShRTFDocRes
	{
		public static string SevOvvSendSttName0 { get { return "Невизначено у розрахунку"; } }
		public static string SevOvvSendSttName1 { get { return "Розраховано, строк не минув, не всі категорії"; } }
		public static string SevOvvSendSttName2 { get { return "Розраховано, строк не минув, всі категорії"; } }
		public static string SevOvvSendSttName3 { get { return "Розраховано, строк минув, не всі категорії"; } }
		public static string SevOvvSendSttName4 { get { return "Розраховано, строк минув, всі категорії"; } }
		public static string SevOvvSendSttName12 { get { return "Розраховано, строк не минув, всі категорії, скасовано"; } }
		public static string SevOvvSendSttName14 { get { return "Розраховано, строк минув, всі категорії, скасовано"; } }
		public static string SevOvvSendSttName16_Status1 { get { return "Стан 16, статус 1"; } }
		public static string SevOvvSendSttName16_Status4 { get { return "Стан 16, статус 4"; } }
		public static string SevOvvSendSttName19 { get { return "Змінено реєстраційний номер"; } }
		public static string SevOvvSendSttName20_Status1 { get { return "Стан 20, статус 1"; } }
		public static string SevOvvSendSttName20_Status4 { get { return "Стан 20, статус 4"; } }
	}
}
