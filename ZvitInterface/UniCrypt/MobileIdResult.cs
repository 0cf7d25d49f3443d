namespace ZvitInterface.UniCrypt
{
	/// <summary>The state of a mobile operator's answer, in the order the signing helper names them.</summary>
	public enum MobileIdResult
	{
		Success,
		TransactionIsPendingUser,
		TransactionIsPendingSign,
		OperationCancelled,
		UnknownError
	}
}
