using System;

namespace ZvitInterface
{
	[Serializable]
	public class OAuth2
	{
	}
}
