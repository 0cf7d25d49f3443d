using System;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class Condition
	{
	}
}
