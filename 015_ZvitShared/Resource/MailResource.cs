namespace ZvitShared.Resource
{
	/// <summary>
	/// The texts of the mail mechanics that the callers read. The first commit holds none of them: each is the plain
	/// wording its name and its place of use give.
	/// </summary>
	public static class MailResource
	{
		public static string WaitRcv
		{
			get { return "Отримання пошти..."; }
		}
	}
}
