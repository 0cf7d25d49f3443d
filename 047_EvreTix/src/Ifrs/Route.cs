namespace EvreTix.Ifrs
{
    /// <summary>
    /// The route of an IFRS package that the register tells apart from incoming (1) and outgoing (2): the package of the
    /// auditor's or asset manager's cabinet, route 3, which the register writes into a full auditor's copies and lists
    /// beside the user's own direction.
    /// </summary>
    public enum Route
    {
        APcabinet = 3
    }
}
