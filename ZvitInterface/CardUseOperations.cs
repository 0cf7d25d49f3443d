namespace ZvitInterface
{
	/// <summary>
	/// The operations of a card's journal that a report's receipts are (CARDJOURNALOPER.OPERTYPE): the notification
	/// that the form was received and the two receipts, accepted or rejected (6, 7 and 8, as the registers read them).
	/// </summary>
	public enum CardUseOperations
	{
		NotifyFormRecv = 6,
		ReceiptAccept = 7,
		ReceiptReject = 8,
	}
}
