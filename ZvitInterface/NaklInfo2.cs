using System;

namespace ZvitInterface
{
	[Serializable]
	public class NaklInfo2
	{
	}
}
