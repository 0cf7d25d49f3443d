namespace EvreTix.TELDANEX.Appendixes.Appendix5
{
	/// <summary>
	/// The kinds of the appendix 5 documents that the package's FORM_TYPE holds, by the names the appendix's register
	/// shows for them: 3 canceling ("Скасовуюча"), 4 the pension's assignment ("Призначення пенсії"), 6 liquidation
	/// ("Ліквідаційна").
	/// </summary>
	public enum LiquidationDocs
	{
		Canceling = 3,
		Retired = 4,
		Liquidation = 6,
	}
}
