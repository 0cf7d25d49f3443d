namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// Whose signature comes first on a primary document, as the RTF view writes it into the card's SIDESIGN: the
	/// counterparty's (0, the value RtfDocManagerShared.IsFirstSignToCounterparty reads as SideSign.First) or the own
	/// side's (1); the same numbers as RTFDocSidesSign's Partner and User.
	/// </summary>
	public enum DocSideSign
	{
		Counterparty = 0,
		Own = 1
	}
}
