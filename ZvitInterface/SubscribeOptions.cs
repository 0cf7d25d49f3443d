using System;

namespace ZvitInterface
{
	/// <summary>What a subscription to the document flow's mail sends: errors, events, or both (the monitoring parameters
	/// set and test them as flags).</summary>
	[Flags]
	public enum SubscribeOptions
	{
		GetErrors = 1,
		GetEvents = 2,
	}
}
