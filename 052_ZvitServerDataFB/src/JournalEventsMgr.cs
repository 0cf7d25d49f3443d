using FirebirdSql.Data.FirebirdClient;

using ZvitServerData;
using ZvitData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Firebird implementation of IJournalEventsData; it has no members of its own.
    /// </summary>
    internal class JournalEventsMgr: IJournalEventsData
    {
}
}
