using System;

namespace ZvitInterface
{
	[Serializable]
	public class PeriodInfo
	{
		public ZvitInterface.EPeriodType PerType;
		public int PerMonth;
		public int PerMonthBeg;
		public string PerName;
	}
}
