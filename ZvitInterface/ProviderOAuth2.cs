namespace ZvitInterface
{
	/// <summary>
	/// The mail provider whose OAuth 2 sign-in a mailbox uses.
	/// </summary>
	public enum ProviderOAuth2
	{
		None,
		Microsoft,
		Google
	}
}
