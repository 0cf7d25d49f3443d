using System;

namespace ZvitInterface
{
	public interface IGalsaRix
	{
		/// <summary>The counts of a register's documents by state (REPRSTDOCCNT) for the organisation, user, period and part.</summary>
		void GetRepRstDocCountForRst(long currentFirm, long userID, ZvitInterface.EPeriodType perType, DateTime perDate, int curPartCode, bool p6, bool showNewRepsInRst, bool editForm, bool p9, out object p10, bool p11, ZvitInterface.ZFormPartSubSys all, ZvitInterface.DocMoveType manual, out ZvitData.RepDS.REPRSTDOCCNTDataTable tblCNT);
	}
}
