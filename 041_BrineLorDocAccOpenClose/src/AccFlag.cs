namespace BrineLorDoc.AccOpenClose
{
	/// <summary>
	/// The kind of a row of an account notice (its column TAB1_A5): an account opened, closed, changed (closed, not at
	/// the client's wish), changed (opened, not at the client's wish), or restricted.
	/// </summary>
	public enum AccFlag
	{
		откр = 1,
		закр = 2,
		измен = 3,
		изменнеоткр = 4,
		обмеж = 5
	}
}
