/*
 * Declares a class implementing IGovQryData that adds no members.
 */
using FirebirdSql.Data.FirebirdClient;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class GovQryDataMgr : IGovQryData
    {
    }
}
