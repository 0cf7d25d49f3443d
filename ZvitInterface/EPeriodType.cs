namespace ZvitInterface
{
	/// <summary>
	/// The kind of a report's period. The callers name each value once: Month, Quarter, HalfYear, NineMonths, Year,
	/// Day, Decade, Week; None where no period is set.
	/// </summary>
	public enum EPeriodType
	{
		None,
		Month,
		Quarter,
		HalfYear,
		NineMonths,
		Year,
		Day,
		Decade,
		Week,
		All,
		Trimester,
		Calendarily,
		OnePeriodFour,
		OnePeriodFive,
		OnePeriodSix,
		Share,
		Interval,
		Period,
		PeriodRange,
		YearAudited,
		YearTenMonth,
		SetInCode,
		Other,
		PERTYPE,
		PlusKv,
		ptCustom,
		eptPeriod,
		EPT_June,
		period0112,
		Second,
		Third,
		Dec,
		бНасУай,
	}
}
