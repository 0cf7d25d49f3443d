using System;

namespace ZvitInterface
{
	/// <summary>What an action does to a tax invoice: sets its responsible person (RP); Failed also takes its signatures off.</summary>
	[Flags]
	[Serializable]
	public enum NaklActionKind
	{
		RP = 1,
		Failed = 2
	}
}
