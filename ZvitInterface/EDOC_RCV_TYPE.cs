namespace ZvitInterface
{
	/// <summary>
	/// How a card journal operation came in (its RCVTYPE), as the mail protocol reads it: ReceivedByFile, loaded from
	/// a file rather than received by mail (thin evidence: only the name; 0 stays a plain receipt).
	/// </summary>
	public enum EDOC_RCV_TYPE
	{
		ReceivedByFile = 1,
	}
}
