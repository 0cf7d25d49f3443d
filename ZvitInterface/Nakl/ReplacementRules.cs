using System;

namespace ZvitInterface.Nakl
{
	[Serializable]
	public class ReplacementRules
	{
	}
}
