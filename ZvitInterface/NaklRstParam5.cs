using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstParam5
	{
		public int nakl_type;
		public System.DateTime naklPerDate;
		public ZvitInterface.NaklType naklType;
	}
}
