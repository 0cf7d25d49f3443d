namespace ZvitInterface
{
	/// <summary>
	/// The journal operations (CARDJOURNALOPER.OPERTYPE) of the document flow that a receipt answers: the document's
	/// coming in (VnsIn, the incoming document's row 14 that RtfDocImages takes the received document from) and its
	/// lock (LockIn, the next free journal code after DocOperType's; no file shows it).
	/// </summary>
	public enum DocFlowOperType
	{
		VnsIn = 14,
		LockIn = 190,
	}
}
