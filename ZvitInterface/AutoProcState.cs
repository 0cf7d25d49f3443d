using System;

namespace ZvitInterface
{
	public enum AutoProcState
	{
		Stopped,
		Started,
		Working,
		AP_Running,
		AP_Stoped,
		Running,
		Waiting,
	}
}
