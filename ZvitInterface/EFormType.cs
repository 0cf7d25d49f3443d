namespace ZvitInterface
{
    /// <summary>
    /// How an edit form of a reference-book or report row opens: for a change, for a new row, to be
    /// shown only, or read-only.
    /// </summary>
    public enum EFormType
    {
        Normal,
        New,
        Show,
        ReadOnly
    }
}
