/*
 * Implements IGovQryData with a class that declares no members of its own.
 */
using Devart.Data.Oracle;
using ZvitData;
using ZvitServerData;
namespace ZvitServerDataOra
{
    public class GovQryDataMgr : IGovQryData
    {
    }
}
