namespace ZvitInterface
{
	/// <summary>
	/// Where a card stands in the server's queue of reports (CARD.IDREPCODE): below SeqMax2 (2) the card is still the
	/// firm's own to handle, as the server's register queries keep cards with IDREPCODE below 2.
	/// </summary>
	public enum DbDocInRepState : long
	{
		SeqMax2 = 2,
	}
}
