namespace ZvitShared.Properties
{
	/// <summary>
	/// The texts of ZvitShared that its callers read by name (UCSignFile, UCIFRSTgrRst). The first commit holds none of
	/// them: each is the plain wording its name and its place of use give.
	/// </summary>
	public static class Resources
	{
		/// <summary>A signature in CAdES form could not reach the timestamp (TSP) or certificate status (OCSP) service.</summary>
		public static string CadesTSPOCSPError
		{
			get { return "Не вдалося з'єднатися з сервером позначок часу (TSP) або перевірки статусу сертифікатів (OCSP). Перевірте підключення до мережі."; }
		}
	}
}
