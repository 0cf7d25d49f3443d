/*
 * Declares disposable goods lookups by organisation, code or name, plus checks for a duplicate
 * articul and for an existing goods group.
 */
using System;
using System.Data;

namespace ZvitServerData
{
    public interface IGoodsData : IDisposable
    {
        bool CheckDuplicateArticul(long IDOrg, long grp, string articul, bool inCurrGrpToo);
        DataTable GetGoodsByIdOrg(long idorg);
        long CheckExistsGoodsGrp(long idorg);
        DataTable GetGoodsByCode(long code);
        DataTable GetGoodsByName(string name, long idorg);
    }
}
