using System;

namespace MelleLia
{
	/// <summary>
	/// The server's object of the account opening and closing documents (the notices DPI20101, DPI20201, DPI20301 of a
	/// firm's accounts and the banks' responses DPI20401), as the view UCAccOpenClose reads it.
	/// </summary>
	public interface IAccOpenClose
	{
		/// <summary>
		/// The year's totals of the firm's documents: repData holds the rows shown (a month and status a row, with its
		/// days' counts); retData's first YearTotals row holds the greatest month's total in MONTOTAL.
		/// </summary>
		void GetYearTotals(long firm, int year, out AccOpenDS repData, out AccOpenDS retData);

		/// <summary>The count of the month's documents of the type by status, in the type's count table.</summary>
		AccOpenCloseRstDS GetAccOpenCloseRstCnt(long firm, long userId, DateTime perDate, string docType);

		/// <summary>The count of the month's unsent documents of the type that are older than the given hours.</summary>
		int GetAccOpenCloseRstCntRemindHour(long firm, long userId, DateTime perDate, string docType, int hours);

		/// <summary>
		/// The month's documents of the type (the notices' cards, a row each) in the state asked (DocSendStt.ALL: all; the
		/// view's reminder key 4444: the unsent ones older than the reminder's hours), in the Rst table.
		/// </summary>
		AccOpenCloseRstDS GetAccOpenCloseRst(long firm, long userId, DateTime perDate, string docType, int sendStt);

		/// <summary>The card codes of the responses (DPI20401) to the notice of the card, the earliest first.</summary>
		System.Collections.Generic.List<long> GetDocResponces(long cardCode);

		/// <summary>The table of the response document (DPI20401) with the registration number.</summary>
		AccOpenCloseRstDS.DPI20401_TABDataTable GetRespTable(long regNum);
	}
}
