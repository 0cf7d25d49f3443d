namespace ZvitInterface
{
	/// <summary>
	/// The client's operations of a card's journal (CARDJOURNALOPER.OPERTYPE). `DocCloseOper`: the closing of a tax
	/// invoice by the tax office's registration, carried over to its copy; no file shows its code, so it takes the next
	/// free code above the highest the tree compares OPERTYPE with (186).
	/// </summary>
	public static class DocClientOperTypes
	{
		public const int DocCloseOper = 187;
	}
}
