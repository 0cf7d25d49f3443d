namespace ZvitServerDataFB
{
	/// <summary>
	/// CARDJOURNALOPER.RCVTYPE of the operations that the upgrade from an earlier database carries over: a receipt
	/// received. No file shows the stored number, so it is the first.
	/// </summary>
	internal enum FBRecvDataType
	{
		ReceiptRecv
	}
}
