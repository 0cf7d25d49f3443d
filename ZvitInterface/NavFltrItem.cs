using System;

namespace ZvitInterface
{
	[Serializable]
	public class NavFltrItem
	{
		public string NameOne;
	}
}
