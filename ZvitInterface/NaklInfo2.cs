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
		/// <summary>The partner's status of the invoice (a NaklStatus number; 100 where none, as the actions' rules read it).</summary>
		public int SendPerson;
	}
}
