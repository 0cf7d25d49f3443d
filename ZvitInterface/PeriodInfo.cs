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
	}
}
