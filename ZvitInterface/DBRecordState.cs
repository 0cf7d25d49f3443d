namespace ZvitInterface
{
	/// <summary>
	/// A card's state (CARD.STATUS) as the monthly personification's register colours it: 2 checked (the data layers
	/// take STATUS 2 as the verified cards); the others have the next numbers, the same as RowTypeStatuses'.
	/// </summary>
	public enum DBRecordState
	{
		Checked = 2,
		ImportedError = 3,
		Imported = 4,
		Exported = 5,
	}
}
