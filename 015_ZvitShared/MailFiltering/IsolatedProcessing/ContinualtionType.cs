namespace ZvitShared.MailFiltering.IsolatedProcessing
{
    /// <summary>What is done once a response of an isolated message has been sent.</summary>
    public enum ContinualtionType
    {
        None,
        SendNaklSpecOpRpl,
        SendNaklSwinedRpl
    }
}
