namespace ZvitInterface
{
	/// <summary>
	/// The state of a document in the flow between the parties (of an e-waybill: goods to move, goods to accept).
	/// </summary>
	public enum DocFlowStt
	{
		NONE,
		ACCEPTED,
		REQUEST_ACCEPT_GOODS,
		REQUEST_DISPLACEMENT,
	}
}
