namespace ZvitInterface
{
	/// <summary>
	/// The program's reference books the document flow register picks from (FormZvitSpr's dictID): the book of the notes
	/// set on documents. No file numbers it; it takes an id after RefBookType's own.
	/// </summary>
	public enum ESprID
	{
		Notation = 9013,
	}
}
