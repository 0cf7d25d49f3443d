namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The internal state of a contract's document in its flow (PossibleActionsPreparer.UpdatePctMenuStatus offers its
	/// actions by it): the extra states of a document being agreed, with bookmarks, sent, in progress, closed,
	/// cancelled, refused, archived, a pattern, a break. No stored value shows the numbers: they follow in the order the
	/// file first names them.
	/// </summary>
	public enum RtfDocStatus
	{
		Extra_Rift,
		Extra,
		Extra_Bookmarks,
		Extra_Sent,
		Extra_InProgress,
		Extra_Closed,
		Extra_Cancelled,
		Extra_Refused,
		Extra_Archive,
		Extra_Pattern,
	}
}
