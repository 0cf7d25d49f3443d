using System;

namespace ZvitInterface
{
	public interface ICorpGalsaRix
	{
		/// <summary>
		/// Takes a single numeric key and returns nothing.
		/// </summary>
		void ChangeConsoledForCopy(long num2);
		bool CheckDocHasConsHistory(long fCardCode);
		System.Data.DataTable GetAddReps(long value, ZvitInterface.EPeriodType p2, System.DateTime p3, long code);
		/// <summary>
		/// Returns the typed count table. The optional long and the int part filter narrow it
		/// beyond firm, user, period and subsystem.
		/// </summary>
		ZvitData.RepDS.REPRSTDOCCNTDataTable GetCntTable(object userID, object currentFirm, bool isadm, ZvitInterface.EPeriodType perType, System.DateTime perDate, bool p6, long? p7, ZvitInterface.ZFormPartSubSys subSys, int partFilter);
		ZvitData.RepDS.CORPFLDCONSHISTDataTable GetConsHistory(long fCardCode, object tableName, object fieldName, long? p4);
		/// <summary>
		/// Takes the same parameter object and the same two filters as GetDocsRstDS. The resulting
		/// dictionary maps int keys to strings.
		/// </summary>
		System.Collections.Generic.Dictionary<int, string> GetDocsPartCntDict(ZvitInterface.CorpGalsaRixDSParams p1, CorpGalsaRixFilter navFilter, CorpGalsaRixFilter statusFilter);
		System.Data.DataSet GetDocsRstDS(ZvitInterface.CorpGalsaRixDSParams pars, CorpGalsaRixFilter navFilter, CorpGalsaRixFilter statusFilter);
		System.Data.DataTable GetOrgsWithFolders(long userID, ZvitInterface.EPeriodType perType, System.DateTime perDate, ZvitInterface.ZFormPartSubSys subSys, bool isadm, long currentFirm);
		System.Data.DataTable GetRelatedFormCodes(long formCode);
	}
}
