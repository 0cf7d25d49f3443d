using System;

namespace ZvitInterface
{
	[Serializable]
	public class PeriodInfo
	{
		public string PerDesc;
		public int PerMonth;
		public int PerMonthBeg;
		public string PerName;
		public ZvitInterface.EPeriodType PerType;

		/// <summary>The period's description: the period combos show a period by it and find the chosen one again by PerDesc.</summary>
		public override string ToString()
		{
			return PerDesc;
		}

		/// <summary>The last month of the period of this date and kind (its first day), as the document engine reckons it.</summary>
		public static DateTime GetLastPeriod(DateTime date, int perType)
		{
			return MELVILIA.Document.ZPeriodInfo.GetLastPeriod(date, perType);
		}

		/// <summary>The period's name for its date and kind, as the document engine names it.</summary>
		public static string GetPeriodAnsiName(DateTime date, ZvitInterface.EPeriodType perType)
		{
			return MELVILIA.Document.ZPeriodInfo.GetPeriodAnsiName(date, (MELVILIA.Document.ZPeriodType)perType);
		}

		public static string GetPeriodAnsiName(DateTime date, ZvitInterface.EPeriodType perType, bool addYear)
		{
			return MELVILIA.Document.ZPeriodInfo.GetPeriodAnsiName(date, (MELVILIA.Document.ZPeriodType)perType, addYear);
		}

		public static string GetPeriodAnsiName(DateTime date, ZvitInterface.EPeriodType perType, bool addYear, bool isArabic, bool addYr)
		{
			return MELVILIA.Document.ZPeriodInfo.GetPeriodAnsiName(date, (MELVILIA.Document.ZPeriodType)perType, addYear, isArabic, addYr);
		}

		public static DateTime GetPerBeg(ZvitInterface.EPeriodType perType, DateTime perDate)
		{
			return MELVILIA.Document.ZPeriodInfo.GetPerBeg((MELVILIA.Document.ZPeriodType)perType, perDate);
		}

		public static DateTime GetPerEnd(ZvitInterface.EPeriodType perType, DateTime perDate)
		{
			return MELVILIA.Document.ZPeriodInfo.GetPerEnd((MELVILIA.Document.ZPeriodType)perType, perDate);
		}

		/// <summary>
		/// The date of this period in the year, as the document engine's period gives it.
		/// </summary>
		public DateTime GetPerDate(int year)
		{
			return new MELVILIA.Document.ZPeriodInfo { PerMonth = (short)PerMonth, PerMonthBeg = (short)PerMonthBeg, PerType = (MELVILIA.Document.ZPeriodType)PerType }.GetPerDate(year);
		}
	}
}
