using System;

namespace ZvitInterface
{
	[Serializable]
	public class MeNewsDBItem
	{
		public ZvitInterface.MeNewsItemFlag ItemFlag;
		public string Title;
		public string Description;
	}
}
