using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklRstTypeItem
	{
		public ZvitInterface.NaklGalsaRixType ID;
		public string Text;
	}
}
