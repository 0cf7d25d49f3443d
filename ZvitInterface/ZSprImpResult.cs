using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZSprImpResult
	{
		public bool MoreItems;
	}
}
