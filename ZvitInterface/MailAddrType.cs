namespace ZvitInterface
{
    /// <summary>
    /// The kind of address (transport) a document is sent to.
    /// </summary>
    public enum MailAddrType
    {
    }
}
