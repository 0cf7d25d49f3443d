/*
 * Declares SpecOpDataMgr as an ISpecOpDataMgr implementation with no members of its own.
 */
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class SpecOpDataMgr : ISpecOpDataMgr
    {
    }
}
