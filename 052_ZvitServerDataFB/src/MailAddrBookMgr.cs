/*
 * Declares a class implementing IMailData that adds no members.
 */
using FirebirdSql.Data.FirebirdClient;

using ZvitServerData;
using ZvitData;

namespace ZvitServerDataFB
{
    public class MailAddrBookMgr : IMailData
    {
    }
}
