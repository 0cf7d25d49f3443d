namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the state bodies' mailings view that the callers read. The first commit holds none of them: each is
	/// the plain wording its name and its place of use give.
	/// </summary>
	public static class Posting
	{
		public static string UCTitle
		{
			get { return "Розсилки державних органів"; }
		}

		public static string FormTitle
		{
			get { return "Лист державного органу"; }
		}
	}
}
