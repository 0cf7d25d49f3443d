using System;

namespace ZvitInterface
{
	[Serializable]
	public class RegNaklStateItem
	{
		public ZvitInterface.RegNaklState regNaklState;
	}
}
