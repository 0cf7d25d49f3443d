/*
 * Declares journal queries driven either by a CorrespJrnlFilter or by firm, dates and user,
 * returning typed journal tables, row counts and part lists.
 */
using System;

namespace ZvitInterface
{
	public interface ICorrespodenceJournal
	{
		/// <summary>
		/// Both trailing parameters are optional, so omitting them passes 0 and false.
		/// </summary>
		ZvitData.DocJournalDS.CARDOPJRNDataTable GetCardOperJrn(object currentFirm, System.DateTime begDate, System.DateTime endDate, long userID, int maxJrnRecords = default, bool p6 = default);
		ZvitData.DocJournalDS GetCorrespodenceJournal(ZvitInterface.CorrespJrnlFilter filter);
		System.Data.DataTable GetOrgsWithFolders(object userID, ZvitInterface.EPeriodType all, System.DateTime? fromDate, System.DateTime? toDate, ZvitInterface.MailAddrType mail_addr_type, bool p6);
		System.Collections.Generic.List<int> GetPartListCardJournal(ZvitInterface.CorrespJrnlFilter filter);
		int GetRowsCountCardJournal(ZvitInterface.CorrespJrnlFilter filter);
		/// <summary>
		/// The final letter of this name is a Cyrillic character, so it is a different identifier
		/// from one spelled with a Latin C.
		/// </summary>
		int GetRowsCountCardJournal1С(ZvitInterface.CorrespJrnlFilter filter);
	}
}
