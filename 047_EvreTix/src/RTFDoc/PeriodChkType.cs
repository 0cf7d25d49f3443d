namespace EvreTix.RTFDoc
{
	/// <summary>
	/// How a register's date is taken as a period (the month of the date, the year, ...). No stored value shows the
	/// numbers: they follow the order in which the files first name the kinds.
	/// </summary>
	public enum PeriodChkType
	{
		Year,
		Static,
		Plus1,
		pctMonth,
		Accurate,
		ByMonth,
	}
}
