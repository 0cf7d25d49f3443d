using System;

namespace ZvitInterface
{
	public interface IComparison
	{
		bool CheckDocSMKOR(object currentFirm, out bool hasUnlocked);
		System.Data.DataTable GetRegStatCounters(object currentFirm, System.DateTime date_beg, System.DateTime date_end, bool p4, bool p5);
		System.Data.DataTable GetRegStatCountersDetail(object currentFirm, System.DateTime date_beg, System.DateTime date_end, bool p4 = default, bool p5 = default, bool p6 = default);
		void UpdateCHKBYDATE(long currentFirm, System.DateTime dateupd, bool p3 = default, bool p4 = default, ZvitInterface.RTFDoc.RTFDocRoute undefined = default, bool isSMKOR = default);
		void UpdateCHKBYLIST(long currentFirm, System.DateTime dateupd, bool p3 = default, bool p4 = default, ZvitInterface.RTFDoc.RTFDocRoute undefined = default);
		void UpdateDocRegCounter(long firmCode, System.DateTime date, System.DateTime p3, bool p4 = default, bool p5 = default, bool isSMKOR = default, long item2 = default);
		void UpdateStopAtRegInProd(object currentFirm, System.DateTime date_beg, System.DateTime date_end, long p4);
		// the detail of the period's counters (of the documents whose registration is stopped with isSMKOR) as an Excel
		// file of the columns given with their captions, all rows or the shown ones; the id of the file in the temp files
		System.Guid ExportExcelRegStatCountersDetail(object currentFirm, System.DateTime date_beg, System.DateTime date_end,
			System.Collections.Generic.Dictionary<ExportingColumn, string> columns, bool isSMKOR, bool exportAll);
		// the period's documents whose tables are to be saved again before counting
		System.Collections.Generic.List<long> GetCardcodesToConvert(object currentFirm, System.DateTime date_beg, System.DateTime date_end);
		// the period's documents whose registration is stopped
		System.Data.DataTable GetStopAtRegDetail(object currentFirm, System.DateTime date_beg, System.DateTime date_end);
	}
}
