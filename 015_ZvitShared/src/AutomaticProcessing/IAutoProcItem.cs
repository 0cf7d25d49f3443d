using System;
using System.Collections.Generic;
using ZvitInterface;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// One job of the automatic processing: created with its settings and context, started by the
	/// runner on its schedule, and reporting its log, status and progress through the events.
	/// </summary>
	public interface IAutoProcItem
	{
		event EventHandler<AutoProcessLoggerEventArgs> LoggerEvent;
		event EventHandler<AutoProcessLoggerEventArgs> StatusEvent;
		event EventHandler<ProgressEventArgs> ProgressEvent;

		void InitAfterCreate(Type monitorType, AutoProcItemSettBase sett, Ctx context);
		AutoProcItemSettBase Settings { get; }
		PreStartResult PreStartAndGatherSignNeeds();
		bool PreStart();
		void Run(ProcStopImmediatelyEventHandler stopImmediately, ProcReceiveMailImmediatelyEventHandler receiveMailImmediately);
		List<IMailRcvModifiedItem> ModifiedDocs { get; set; }
		Type MonitorType { get; }
		bool NeedRefreshMonitor { get; }
		LogEnum LogEnumName { get; set; }
		void OnSaveLogEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args);
		void OnUpdateStatusEvent(IAutoProcItem procItem, AutoProcessLoggerEventArgs args);
	}
}
