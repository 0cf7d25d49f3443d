using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklInfo2
	{
		public ZvitInterface.IgnoreRouteType IgnoreRoute;
		public int SendDPA;
	}
}
