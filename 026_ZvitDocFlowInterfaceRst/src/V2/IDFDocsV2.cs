/*
 * Declares operations that take search parameters and return result sets in several forms (a
 * lightweight serializable DataSet wrapper, a DataTable or raw bytes), each paired with a
 * DFDocSeekRstParams value, plus export, tag and limit-table lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface.RstCommon;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowInterface.Rst.V2
{
    /// <summary>
    /// Each tuple-returning member hands the parameters back alongside the data, so callers receive
    /// any values the implementation may have set on them.
    /// </summary>
    public interface IDFDocsV2
    {
        (LightweightSerializableDS<DataSet> dataTable, DFDocSeekRstParams seekParams) GetGalsaRix(ref DFDocSeekRstParams rstParams);

        (LightweightSerializableDS<DataSet> dataTable, DFDocSeekRstParams seekParams) GetGalsaRix(DFDocSeekRstParams rstParams);

        (DataTable dataTable, DFDocSeekRstParams seekParams) GetGalsaRix3(DFDocSeekRstParams rstParams);

        (byte[] dataTableBytes, DFDocSeekRstParams seekParams) GetGalsaRixSerialized(DFDocSeekRstParams rstParams);

        LightweightSerializableDS<DataSet> GetGalsaRixSingleDoc(long cardCode, long idOrg, long isUser, GalsaRixTypes rstType, ConditionsCollection conds);

        Guid GetRstExportedXLS(DFDocSeekRstParams seekParams, List<RstColumnHeader> columnHeaders, Dictionary<long, SDocItem> docTypes, int recCount, string fileName);

        /// <summary>
        /// Differs from the previous overload only by the extra filterList of string pairs.
        /// </summary>
        Guid GetRstExportedXLS(DFDocSeekRstParams seekParams, List<RstColumnHeader> columnHeaders, Dictionary<long, SDocItem> docTypes, int recCount, string fileName, Dictionary<string, string> filterList);

        void ClearPartnerData(int sessionId);

        (LightweightSerializableDS<DataSet> dataTable, DFDocSeekRstParams seekParams) GetMinGalsaRix(ref DFDocSeekRstParams rstParams);

        DataTable GetExciseRegLimitSum(long idOrg);

        DataTable GetExciseRegLimitVolume(long idOrg);

        DataTable GetExciseRegLimitVolumeDetail(long cardcode);

        /// <summary>
        /// Takes one nullable tag for a whole sequence of card codes.
        /// </summary>
        void SetDocHBTag(int? tagCode, IEnumerable<long> cardCodes, string userLogin);

        int GetDocTag(long code);
    }
}
