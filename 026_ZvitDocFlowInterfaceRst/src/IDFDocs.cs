/*
 * Declares the data-access contract for document-flow monitoring and registers. It has queries
 * that return typed tables from DFDocsDS, and totals for days, months and periods. It also has
 * operations that change document state or register data. Criteria are passed through
 * DFDocMonRstParams and DFDocSeekRstParams.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using static ZvitData.V2.DFDocsDS;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowInterface.Rst
{
    /// <summary>
    /// Column sort direction; None is the enum's default value 0, and Desc and Asc follow as 1 and
    /// 2.
    /// </summary>
    public enum SortOrder { None, Desc, Asc }

    public interface IDFDocs
    {
        MONOPERSDataTable GetMonOpers(long idOrg, long idUser, List<List<DFCondition>> conditions);
        PTNOPERSDataTable GetMonPtns(long idOrg, long idUser, string[] partnersToLoad);
        PTNOPERSDataTable GetMonCmplPtns(long idOrg, long idUser);
        GALSARIXDataTable GetMonGalsaRix(DFDocMonRstParams rstParams);
        CMPLRSTDataTable GetDocCmplRst(DFDocMonRstParams rstParams);
        (LightweightGalsaRix, DFRstSummaries) GetGalsaRix(DFDocSeekRstParams rstParams,
            ref DFRstSummaries summaries, out Dictionary<long, RDStatusGroup> statusNav);
        DFRstSummaries GetGalsaRixSummaries(DateTime? dateFrom, DateTime? dateTo, long idOrg);
        GALSARIXDataTable GetGalsaRixSingleDoc(long cardCode, int sdocType, long idOrg, long orgMain, long idUser);
        DFXchgCode? GetCurXchgCode(long idOrg, long cardCode, SDoc sdocType, RTFDocRoute route);
        NNXchgMode GetDocXChgMode(long cardCode);
        List<MonthTotalsItem> GetMonthTotals(long idOrg, DateTime date);
        RSTCOUNTDataTable GetMonthReportData(DateTime startDate, DateTime endDate, long idOrg, bool isModeByDay);
        REPCOUNTSDataTable GetPeriodReportData(long idOrg, DateTime startDate, DateTime endDate);
        bool ProcessOutdatedDocs(long idOrg, long idUser);
        string[] GetPartnersInDFPriority(long idOrg);
        void TakeDocumentsBack(long[] docCodes, SDoc[] docTypes, long idOrg);
        void DirectAddToInProc(long[] docCodes, long idOrg, int xchgCode, int xchgMode);
        void UpdateRDStatuses(long idOrg, bool checkCreate);
        Guid GetRstExportedXLS(DFDocSeekRstParams seekParams, List<RstColumnHeader> columnHeaders, Dictionary<long, SDocItem> docTypes, int recCount);

        /// <summary>
        /// Takes only a session id, which matches the IdSession field carried by the seek
        /// parameters.
        /// </summary>
        void ClearPartnerData(int sessionId);
    }
}
