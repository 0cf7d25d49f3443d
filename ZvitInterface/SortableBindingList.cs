using System;

namespace ZvitInterface
{
	[Serializable]
	public class SortableBindingList
	{
		public int Count;
	}
}
