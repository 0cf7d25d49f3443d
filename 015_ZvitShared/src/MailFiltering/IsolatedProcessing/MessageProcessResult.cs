/*
 * Message.Result holds one of these; NotProcessed, the first, is its default.
 */
namespace ZvitShared.MailFiltering.IsolatedProcessing
{
    public enum MessageProcessResult
    {
        NotProcessed,
        Successful,
        Failed,
        WrongReceiver,
        CouldntAttach,
        Duplicate
    }
}
