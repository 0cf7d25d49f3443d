using ZvitServerData;
using ZvitData;

namespace ZvitServerDataPg
{
    class JournalEventsMgr : IJournalEventsData
    {
  
    }
}
