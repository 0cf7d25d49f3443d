/*
 * Declares the data contract for department forms and terms of an organisation. Each is read and
 * saved as a whole typed table, and department reports are read per period.
 */
using System;
using ZvitInterface;

namespace ZvitServerData
{
    public interface ICorpDeptData
    {
        ZvitData.CorpDept.DEPTFORMDataTable GetDeptsForms(Int64 idOrg);
        void SaveDeptsForms(Int64 idOrg, ZvitData.CorpDept.DEPTFORMDataTable table);
        ZvitData.CorpDept.DEPTFORMDataTable GetDeptReps(Int64 idOrg, EPeriodType perType, DateTime perDate);
        ZvitData.CorpDept.DEPTTERMDataTable GetDeptsTerm(Int64 idOrg);
        void SaveDeptsTerm(Int64 idOrg, ZvitData.CorpDept.DEPTTERMDataTable table);
 
    }
}
