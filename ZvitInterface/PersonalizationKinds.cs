namespace ZvitInterface
{
	/// <summary>
	/// The monthly personification's tables by their form codes, as IMonthPers.DeleteTab1ByCardCode takes them: the
	/// table of the persons who are paid by the social protection bodies (table 9, FP0409B01), whose grid names it so.
	/// </summary>
	public enum PersonalizationKinds
	{
		MonthPers = 5863,
	}
}
