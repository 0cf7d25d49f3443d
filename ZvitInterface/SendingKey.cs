using System;

namespace ZvitInterface
{
	[Serializable]
	public class SendingKey
	{
		public long IdOrg;
	}
}
