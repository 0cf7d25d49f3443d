/*
 * Groups organization, user, period date, invoice status and type into one serializable parameter.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstParam
	{
		public long IDOrg;
		public long UserID;
		public System.DateTime naklPerDate;
		public ZvitInterface.NaklStatus naklStatus;
		public ZvitInterface.NaklType naklType;
	}
}
