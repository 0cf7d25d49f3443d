using System.Collections.Generic;
using System.Threading;
using ZvitInterface;

namespace ZvitShared.AutomaticProcessing.Processors
{
	/// <summary>
	/// What a sending thread of an automatic processing item is given: its signal that its documents are ready
	/// (BeginSendWaitHandle), the common release of the sending (SendWaitHandle), the stop check, and the documents
	/// it changed (merged by the item after the threads end).
	/// </summary>
	public class ProcSendThrParamBase
	{
		public EventWaitHandle BeginSendWaitHandle;
		public WaitHandle SendWaitHandle;
		public ProcStopImmediatelyEventHandler StopImmediatelyEventHandler;
		public List<IMailRcvModifiedItem> ModifiedDocs = new List<IMailRcvModifiedItem>();
	}
}
