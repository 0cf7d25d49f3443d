namespace ZvitShared.Resource
{
	/// <summary>
	/// The names of the state groups of the excise licence, fuel and equipment registers (their navigation lists and the
	/// rows' SENDSTTNAME). The first commit holds none of them: each is the plain wording its name and the group's
	/// description (ELSStatus) give; the Fuel texts are the fuel register's, whose filings go to the tax service.
	/// </summary>
	public static class ExciseLicenseResource
	{
		public static string Draft { get { return "Чернетки"; } }
		public static string Verified { get { return "Перевірені"; } }
		public static string Erroneous { get { return "З помилками"; } }
		public static string Sent { get { return "Відправлені"; } }
		public static string Rejected { get { return "Не прийняті"; } }
		public static string Accepted { get { return "Прийняті"; } }
		public static string Responded { get { return "Отримано відповідь"; } }
		public static string InTrash { get { return "Кошик"; } }
		public static string ForSignRespPers { get { return "На підпис відповідальної особи"; } }
		public static string ForSignStamp { get { return "На накладання печатки"; } }
		public static string ReadyForSend { get { return "Готові до відправки"; } }
		public static string WaitForKvt2 { get { return "Очікують квитанцію №2"; } }
		public static string Imported { get { return "Імпортовані"; } }
		public static string Unknown { get { return "Невідомий стан"; } }
		public static string Recieved { get { return "Отримані"; } }
		public static string ForSignDir { get { return "На підпис керівника"; } }
		public static string ForSignBuh { get { return "На підпис головного бухгалтера"; } }
		public static string FuelSent { get { return "Відправлені до ДПС"; } }
		public static string FuelResponded { get { return "Отримано відповідь ДПС"; } }
		public static string FuelWaitForKvt2 { get { return "Очікують квитанцію №2 від ДПС"; } }
	}
}
