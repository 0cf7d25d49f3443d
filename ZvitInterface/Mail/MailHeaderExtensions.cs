namespace ZvitInterface.Mail
{
	/// <summary>
	/// MailHeader's calls in the form of the callers that pass the body by ref (the client's import and mail forms).
	/// </summary>
	public static class MailHeaderExtensions
	{
		public static bool ParseBlock(this MailHeader header, byte[] data, ref byte[] body)
		{
			return header.ParseBlock(data, out body);
		}
	}
}
