namespace ZvitInterface.Mail
{
	/// <summary>
	/// The client kinds a message's header names (MailHeader.HeaderKeys.H_CLIENTTYPE): WIN, this desktop client
	/// (thin evidence: only the name; the header holds it as its text).
	/// </summary>
	public static class ZClientType
	{
		public const string WIN = "WIN";
	}
}
