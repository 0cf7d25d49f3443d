using System;

namespace ZvitInterface.planner
{
	/// <summary>
	/// The state flags of a planner task.
	/// </summary>
	[Flags]
	public enum WorkState
	{
		ACTIVE = 1,
		ERROR = 2,
		LOADED = 4,
		STARTED = 8
	}
}
