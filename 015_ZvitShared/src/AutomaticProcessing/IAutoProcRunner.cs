using System;
using System.Collections.Generic;

namespace ZvitShared.AutomaticProcessing
{
	/// <summary>
	/// The runner of the automatic processing as its journal and monitor see it: the jobs, their common settings,
	/// and how it runs them.
	/// </summary>
	public interface IAutoProcRunner
	{
		AutoProcItemList AutoItemProcList { get; }
		bool AllowReceiveMail { get; set; }
		bool QuerySignCert { get; set; }
		bool QueryEncipherCert { get; set; }
		bool ReceiveEmailCertAll { get; set; }
		bool NotReceiveByMail { get; set; }
		bool SendEDKCheckedOnly { get; set; }
		bool ReplaceWithEDKData { get; set; }
		bool DuplicateLogMessagesInStatus { get; set; }
		List<int> RcvMailDays { get; set; }
		DateTime? TimeRcvMailStart { get; set; }
		DateTime? TimeRcvMailEnd { get; set; }
		/// <summary>Milliseconds from one pass to the next.</summary>
		int Interval { get; set; }
		bool IsWorking { get; }
		bool CurrentlyInProcessing { get; }
	}
}
