namespace ZvitClientInterface.Interop1C
{
    /// <summary>
    /// The kind of a line of the details of a report cell that the accounting program sends.
    /// </summary>
    public enum Detail1CKind
    {
        Header,
        Row,
        Footer
    }
}
