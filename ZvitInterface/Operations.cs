namespace ZvitInterface
{
	/// <summary>
	/// The card journal's operations asked by IReps.CheckDocHasOperation, as DocSendStt numbers (the code the
	/// journal's OPERTYPE holds): Receive the receipt of the document.
	/// </summary>
	public enum Operations
	{
		Receive = (int)DocSendStt.ReceiveDoc,
	}
}
