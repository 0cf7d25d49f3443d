namespace ZvitInterface
{
	/// <summary>
	/// A card's state (CARD.STATUS) as the appendixes' register colours it, with DBRecordState's numbers: checked 2,
	/// error 3, imported 4, copied 5.
	/// </summary>
	public enum RowTypeStatuses
	{
		IsChecked = 2,
		Error = 3,
		Imported = 4,
		CopyRow = 5,
	}
}
