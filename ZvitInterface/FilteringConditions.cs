using System;

namespace ZvitInterface
{
	[Serializable]
	public class FilteringConditions
	{
		public bool FilterChanged;
		public int Count;
	}
}
