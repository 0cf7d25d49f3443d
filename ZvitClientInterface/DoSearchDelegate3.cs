namespace ZvitClientInterface
{
    /// <summary>
    /// Starts the search anew with the text and options of the search window.
    /// </summary>
    public delegate void DoSearchDelegate3();
}
