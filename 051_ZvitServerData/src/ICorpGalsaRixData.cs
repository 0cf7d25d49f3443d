using System;
using ZvitData;
using System.Data;
using ZvitInterface;

namespace ZvitServerData
{
    /// <summary>
    /// Contract for consolidated corporate documents and their consolidation history.
    /// </summary>
    public interface ICorpGalsaRixData
    {
        DataTable GetOrgsWithFolders(long userId, EPeriodType perType, DateTime perDate, ZFormPartSubSys subSys, bool isAdm, long idorg);
        void SaveCorpConsHistory(RepDS.CORPFLDCONSHISTDataTable corpTable, long srcCode);
        /// <summary>
        /// The include flags choose which value types come back; TABLENAME, FIELDNAME and LINE
        /// narrow the result.
        /// </summary>
        RepDS.CORPFLDCONSHISTDataTable GetConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal, string TABLENAME, string FIELDNAME, long? LINE);
        bool CheckDocHasConsHistory(long cardCode, bool includeFloatVal, bool includeLongVal, bool includeStringVal);
        bool CheckDstDocsChanged(long cardCode, DateTime crtdate);
        bool ChangeConsoledForCopy(long cardCode);
        DataTable GetAddReps(long idOrg, EPeriodType perType, DateTime perDate, long formcode, bool isTest);
        DataTable GetRelatedFormCodes(long formcode);
        /// <summary>
        /// The incoming reports' register (ZvitCorpGUI's UCIncRst): the received documents (CARD.MOVETYPE
        /// DocMoveType.dmtIN) of the period, subsystem, part and organisation (or folder) of pars, of the
        /// organisations the user's roles do not all hide, one row a document with its navigator's folder in
        /// NAVKIND (CorpGalsaRixFilterKind: RootTrash in the trash, Garbage rejected, ImportedDocsWithError
        /// with the status Error, else Part), its send state in STAN (-1: none) and SENDSTT, its status in STATUS (-1: none).
        /// </summary>
        DataTable GetDocsRst(CorpGalsaRixDSParams pars);
    }
}
