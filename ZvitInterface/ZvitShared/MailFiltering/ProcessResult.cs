namespace ZvitShared.MailFiltering
{
    /// <summary>How the sending of an answer to a received document ended.</summary>
    public enum ProcessResult
    {
        NoError,
        Successful,
        Failed,
        WrongReceiver,
        CouldntAttach,
        Duplicate,
        OriginalDocNotExists,
        BadNetworkConnection
    }
}
