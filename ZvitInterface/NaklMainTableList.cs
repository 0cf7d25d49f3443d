using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklMainTableList
	{
		public int Count;
	}
}
