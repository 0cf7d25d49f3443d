namespace ZvitInterface
{
	/// <summary>
	/// The mail provider whose OAuth 2 sign-in a mailbox uses: None for no server given, NoCheck for a server
	/// of no known provider (its mailbox signs in with its password).
	/// </summary>
	public enum ProviderOAuth2
	{
		None,
		NoCheck,
		Microsoft,
		Google
	}
}
