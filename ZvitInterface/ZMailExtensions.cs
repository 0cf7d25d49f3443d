namespace ZvitInterface
{
	/// <summary>
	/// IZMail's calls in the form of the callers that take the comment as out (the certificate request form).
	/// </summary>
	public static class ZMailExtensions
	{
		public static bool CheckDomainMailAddress(this IZMail mail, string address, out string comment)
		{
			comment = null;
			return mail.CheckDomainMailAddress(address, ref comment);
		}
	}
}
