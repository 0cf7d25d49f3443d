namespace ZvitInterface
{
	/// <summary>
	/// Texts of the tax invoices' registers. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian,
	/// with the places that the callers' string.Format fills.
	/// </summary>
	public static class NaklsResource
	{
		public static string ContragentInfo
		{
			get { return "№ {0} від {1}, ІПН {2}, {3}"; }
		}

		public static string NoDuplicate
		{
			get { return "Дублікатів податкових накладних не знайдено."; }
		}
	}
}
