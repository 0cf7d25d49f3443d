namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// Whose signature comes first on a primary document (the card's SIDESIGN): the partner's, or the user's.
	/// </summary>
	public enum RTFDocSidesSign
	{
		Partner = 0,
		User = 1
	}
}
