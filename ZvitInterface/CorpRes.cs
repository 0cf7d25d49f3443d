namespace ZvitInterface
{
	/// <summary>
	/// Texts of the corporate subsystem. The first commit holds no texts for them; each text is the plain wording of its name in Ukrainian, with the
	/// places that the callers' string.Format fills.
	/// </summary>
	public static class CorpRes
	{
		public static string All
		{
			get { return "Всі"; }
		}
	}
}
