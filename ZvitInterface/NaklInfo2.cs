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
		/// <summary>The invoice's own (client-side) state, a NaklStatus, as SendDPA is the tax service's.</summary>
		public int SendPerson;
	}
}
