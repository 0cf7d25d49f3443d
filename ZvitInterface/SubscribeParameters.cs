using System;

namespace ZvitInterface
{
	[Serializable]
	public class SubscribeParameters
	{
		public int Options;
	}
}
