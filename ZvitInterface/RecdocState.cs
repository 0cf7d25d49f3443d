namespace ZvitInterface
{
	/// <summary>
	/// The states of a personal record's card (CARD.STATUS) that the packet of the pension fund leaves unnumbered: an
	/// empty card, as the registers create it (STATUS 0), and a wrongly calculated one, the error state 3 that the data
	/// layers select (STATUS = 3).
	/// </summary>
	public enum RecdocState
	{
		Empty = 0,
		WrongCalculate = 3,
	}
}
