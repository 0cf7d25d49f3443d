using System;

namespace ZvitInterface
{
	[Serializable]
	public class DPI02001Vals
	{
	}
}
