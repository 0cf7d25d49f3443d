namespace ZvitInterface
{
	/// <summary>
	/// Whose certificates ICert.GetSertReestr lists (its first argument): USER, the certificates of the user's own
	/// organisation (the EDRPOU handed in), which the certificate request's attachments are signed with. Thin: its 2 is
	/// the value the other callers pass for the organisation's own certificates (SelectMode.ForEdrpou).
	/// </summary>
	public enum CertFrom
	{
		USER = 2
	}
}
