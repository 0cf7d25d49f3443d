namespace ZvitInterface
{
	/// <summary>
	/// The codes of DocOperationException.OperErrorCode that a document's view gives: the document was not found (deleted
	/// by another user), the next free number after the VAT accounts' codes (ExceptionOperationErr, 1-4).
	/// </summary>
	public static class DocOperError
	{
		public const int DocumentNotFound = 5;
	}
}
