using System;

namespace ZvitInterface
{
	[Serializable]
	public class Rep1CTab
	{
		public string Name;
	}
}
