namespace ZvitInterface
{
	/// <summary>
	/// The answer a tax invoice got from the partner or the tax authority (the card's SEND_PARTNER, SEND_DPA; 0 where
	/// none came): an answer that accepts, one that reports an error, a passive answer, the authority's passive answer.
	/// </summary>
	public enum ContragDocPassPartState
	{
		GovPassiveResponse = 1,
		ActiveResponseForError = 2,
		ActiveResponse = 3,
		PassiveResponse = 4
	}
}
