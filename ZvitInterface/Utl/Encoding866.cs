using System;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class Encoding866
	{
	}
}
