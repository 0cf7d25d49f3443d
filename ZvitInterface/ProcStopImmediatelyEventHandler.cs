using System;

namespace ZvitInterface
{
	/// <summary>
	/// Asked by a job of the automatic processing between its steps: true when it is to stop at once.
	/// </summary>
	public delegate bool ProcStopImmediatelyEventHandler(object procItem);
}
