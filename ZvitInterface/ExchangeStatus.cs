namespace ZvitInterface
{
	/// <summary>
	/// Where a document stands in the exchange with the accounting system: New (not handed over, as an edited
	/// document becomes again), Commited (taken by it), Sent, WAIT (waiting for its answer).
	/// </summary>
	public enum ExchangeStatus
	{
		New,
		Commited,
		Sent,
		WAIT,
	}
}
