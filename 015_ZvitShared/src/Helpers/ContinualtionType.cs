namespace ZvitShared.Helpers
{
    /// <summary>What is done once a response of an isolated message has been sent.</summary>
    public enum ContinualtionType
    {
        None,
        SendNaklSpecOpRpl,
        SendNaklSwinedRpl,
        /// <summary>A primary document (RtfDocManagerShared's sending).</summary>
        SendRtfDoc,
        /// <summary>An answer to a primary document (RtfRpl's sending).</summary>
        SendRtfRpl
    }
}
