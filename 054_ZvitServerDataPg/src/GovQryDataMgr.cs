/*
 * Declares GovQryDataMgr as an IGovQryData implementation with no members of its own.
 */
using ZvitServerData;
using ZvitData;

namespace ZvitServerDataPg
{
    public class GovQryDataMgr : IGovQryData
    {

    }
}
