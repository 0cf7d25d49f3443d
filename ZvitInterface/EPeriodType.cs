namespace ZvitInterface
{
	/// <summary>
	/// The kind of a report's period, as the database stores it (PERTYPE): the values are those of the document
	/// engine's ZPeriodType (MELVILIA.Document). The callers name each value once: Month, Quarter, HalfYear,
	/// NineMonths, Year, Day, Week, Decade; None where no period is set; ptCustom for a period of chosen dates.
	/// </summary>
	public enum EPeriodType
	{
		None = -1,
		Month = 0,
		Quarter = 10,
		HalfYear = 20,
		NineMonths = 25,
		Year = 30,
		Day = 40,
		Week = 50,
		Decade = 60,
		ptCustom = 100,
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
		eptPeriod,
		EPT_June,
		period0112,
		Second,
		Third,
		Dec,
		бНасУай,
	}
}
