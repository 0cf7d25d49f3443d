using System;

namespace ZvitInterface
{
	public enum AutoProcState
	{
		Stopped,
		Started,
		/// <summary>The monitor asks whether the service works under this name, the service itself under Waiting: both are Started.</summary>
		Working = Started,
		AP_Running = 2,
		AP_Stoped,
		Running,
		Waiting = Started,
	}
}
