namespace ZvitShared.Helpers
{
    /// <summary>
    /// Why the special operator's platform could not be used.
    /// </summary>
    public enum SDOConnectErrKind
    {
        None,
        ConnectionError,
        CertIsNotValid,
        ServerIsClosed
    }
}
