namespace ZvitInterface
{
	/// <summary>
	/// The codes of a DocOperationException about the documents' locks. The callers compare them with the same
	/// OperErrorCode as DocOperationException.ExceptionOperationErr's (1-4, 0 unset), so they take the next code.
	/// </summary>
	public enum OperationsLockErrors
	{
		GrantToBlockedDocError = 5
	}
}
