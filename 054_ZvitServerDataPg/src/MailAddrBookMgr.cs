/*
 * Declares MailAddrBookMgr as an IMailData implementation with no members of its own.
 */
using Npgsql;
using ZvitServerData;


namespace ZvitServerDataPg
{
    public class MailAddrBookMgr : IMailData 
    {
    }
}
