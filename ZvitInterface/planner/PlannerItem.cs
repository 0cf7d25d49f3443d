using System;

namespace ZvitInterface.planner
{
	[Serializable]
	public class PlannerItem
	{
		public bool Activate;
		public bool CheckBase;
		public System.DateTime DateWait;
		public bool ForceShutDown;
		public int OperType;
		public int RepeatType;
		public bool RunEzvit;
		public ZvitInterface.Backup.BakFirms TaskSettings;
	}
}
