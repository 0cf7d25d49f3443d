namespace ZvitInterface
{
	/// <summary>
	/// What the correspondence journal shows: the received mail, or the correspondence by organisation and folder.
	/// </summary>
	public enum CorrespJournalMode
	{
		Incoming,
		Correspondence
	}
}
