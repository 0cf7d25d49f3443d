using ZvitInterface;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// A line for the automatic processing's log from one of its jobs.
	/// </summary>
	public delegate void SaveLogEventHandler(IAutoProcItem procItem, AutoProcessLoggerEventArgs args);
}
