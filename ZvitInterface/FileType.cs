namespace ZvitInterface
{
	/// <summary>
	/// The file kinds of the signing operations in the card journal (FILETYPE): the executed signature first.
	/// </summary>
	public enum FileType
	{
		EXEC_SIGN,
	}
}
