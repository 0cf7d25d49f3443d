using System;

namespace ZvitInterface.planner
{
	[Serializable]
	public class PlannerItem
	{
		public ZvitInterface.Backup.BakFirms TaskSettings;
		public bool CheckBase;
		public int OperType;
		public int RepeatType;
	}
}
