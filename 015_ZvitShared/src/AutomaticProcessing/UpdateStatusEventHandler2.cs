using ZvitInterface;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// A line for the automatic processing's status from one of its jobs (what it is doing now).
	/// </summary>
	public delegate void UpdateStatusEventHandler2(IAutoProcItem procItem, AutoProcessLoggerEventArgs args);
}
