using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstParam
	{
		public System.DateTime naklPerDate;
		public ZvitInterface.NaklStatus naklStatus;
		public ZvitInterface.NaklType naklType;
	}
}
