namespace ZvitShared.Helpers
{
    /// <summary>
    /// Whether and how a sending goes through the special operator (the document-flow platform)
    /// rather than plain mail.
    /// </summary>
    public enum SpecOpUse
    {
        Default,
        Ok,
        Required,
        NoUseMail,
        OU_Common,
        ftn
    }
}
