using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstParam5
	{
		public long IDOrg;
		public long UserID;
		public System.DateTime naklPerDate;
		public ZvitInterface.NaklType naklType;
		public int nakl_type;
	}
}
