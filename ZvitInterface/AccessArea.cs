namespace ZvitInterface
{
	/// <summary>
	/// The areas of the certificates' register (GetSertReestr's first argument): the signing first.
	/// </summary>
	public enum AccessArea
	{
		Signing,
	}
}
