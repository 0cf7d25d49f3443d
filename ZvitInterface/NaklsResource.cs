namespace ZvitInterface
{
	/// <summary>
	/// Texts of the tax invoices' registers. The first commit holds no texts for them; each text is the plain wording of its name,
	/// with the places that the callers' string.Format fills.
	/// </summary>
	public static class NaklsResource
	{
		public static string ContragentInfo
		{
			get { return "Contragent info: {0}, {1}, {2}, {3}"; }
		}

		public static string NoDuplicate
		{
			get { return "No duplicate"; }
		}
	}
}
