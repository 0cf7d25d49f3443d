using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklInfo2
	{
		public ZvitInterface.IgnoreRouteType IgnoreRoute;
		public bool MinusDod2;
		public bool RegisteringByBuyer;
		public int SendDPA;
	}
}
