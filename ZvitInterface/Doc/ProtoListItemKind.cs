namespace ZvitInterface.Doc
{
	/// <summary>
	/// The kind of a line of a document's operations list: a date heading, one operation, or the whole record.
	/// </summary>
	public enum ProtoListItemKind
	{
		Date,
		Oper,
		Whole
	}
}
