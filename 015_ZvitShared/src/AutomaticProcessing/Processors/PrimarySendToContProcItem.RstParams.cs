using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.AutomaticProcessing.Processors
{
	public partial class PrimarySendToContProcItem
	{
		/// <summary>
		/// The selection of the tax invoices: as the primary documents', in the send states of the ticked status
		/// groups (none ticked: all groups).
		/// </summary>
		private RTFGalsaRixParams CreateRstNaklParamsForContractor()
		{
			RTFGalsaRixParams prms = CreatePrimaryRstParamsForContractor();
			List<DocSendStt> states = new List<DocSendStt>();
			foreach (NaklSndStatusGroup group in SttNav)
				if (_Sett.IncludedDocStatusGroups == null || _Sett.IncludedDocStatusGroups.Contains(group.Num))
					states.AddRange(group.States);
			prms.DocSendStts = states.ToArray();
			return prms;
		}

		/// <summary>
		/// The selection of the primary documents: the firm's outgoing documents of the settings' dates (equal dates:
		/// that day) for the job's user, as the automatic processing's journal selects them.
		/// </summary>
		private RTFGalsaRixParams CreatePrimaryRstParamsForContractor()
		{
			return new RTFGalsaRixParams
			{
				IDOrg = _Ctx.FirmCode,
				UserID = _Ctx.IdUser,
				Route = RTFDocRoute.Out,
				IsJournalAutoProc = true,
				DateBeg = _Sett.RstStartDate,
				DateEnd = _Sett.RstStartDate == _Sett.RstEndDate ? _Sett.RstEndDate.AddDays(1) : _Sett.RstEndDate
			};
		}
	}
}
