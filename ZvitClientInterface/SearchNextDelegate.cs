namespace ZvitClientInterface
{
    /// <summary>
    /// Goes on to the next match of the search.
    /// </summary>
    public delegate void SearchNextDelegate();
}
