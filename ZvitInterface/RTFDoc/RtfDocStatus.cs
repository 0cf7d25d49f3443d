namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The stages of a contract (the contract workflow's documents) that PossibleActionsPreparer builds the contract's
	/// menu for: in preparation, under signing, sent to the partner, in execution, closed (executed, cancelled,
	/// refused), archived, received as a pattern for agreement; Extra_Rift an agreement broken off. The numbers are
	/// this build's (no stored value shows them: the stage is read from the send state each time).
	/// </summary>
	public enum RtfDocStatus
	{
		Extra,
		Extra_Bookmarks,
		Extra_Sent,
		Extra_InProgress,
		Extra_Closed,
		Extra_Cancelled,
		Extra_Refused,
		Extra_Archive,
		Extra_Pattern,
		Extra_Rift,
	}
}
