namespace ZvitInterface
{
	/// <summary>
	/// How the client authenticates at its proxy server; the values are the places in the settings' list.
	/// PA_AUTO is the default choice.
	/// </summary>
	public enum ProxyAuthType
	{
		None,
		Ntlm,
		Digest,
		Basic,
		Default,
		PA_AUTO = Default,
	}
}
