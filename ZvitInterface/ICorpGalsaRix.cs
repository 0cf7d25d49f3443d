using System;

namespace ZvitInterface
{
	public interface ICorpGalsaRix
	{
		void ChangeConsoledForCopy(long num2);
		bool CheckDocHasConsHistory(long fCardCode);
		System.Data.DataTable GetAddReps(long value, ZvitInterface.EPeriodType p2, System.DateTime p3, long code);
		System.Collections.Generic.Dictionary<int, string> GetDocsPartCntDict(ZvitInterface.CorpGalsaRixDSParams p1, object navFilter, object statusFilter);
		System.Data.DataSet GetDocsRstDS(ZvitInterface.CorpGalsaRixDSParams pars, object navFilter, object statusFilter);
		System.Data.DataTable GetOrgsWithFolders(object userID, ZvitInterface.EPeriodType perType, System.DateTime perDate, ZvitInterface.ZFormPartSubSys subSys, bool isadm, object currentFirm);
		System.Data.DataTable GetRelatedFormCodes(long formCode);
	}
}
