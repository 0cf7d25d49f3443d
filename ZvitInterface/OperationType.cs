namespace ZvitInterface
{
	/// <summary>
	/// The operations of a card's journal (CARDJOURNALOPER.OPERTYPE) by which a contribution report's table 6 got its
	/// form No 7 or its identification act: the act as operation 11 (the report's own flag names it so), the act of a
	/// physical person and the form No 7 with the next numbers no other check of the tree reads.
	/// </summary>
	public enum OperationType
	{
		GenerateActIdent = 11,
		GenerateNum7 = 12,
		GenerateActIdentPH = 13,
	}
}
