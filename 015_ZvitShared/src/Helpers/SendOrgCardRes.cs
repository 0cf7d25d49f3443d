namespace ZvitShared.Helpers
{
    /// <summary>
    /// How the sending of an organisation's card (its history) to the document-flow server ended.
    /// </summary>
    public enum SendOrgCardRes
    {
        OK,
        Error
    }
}
