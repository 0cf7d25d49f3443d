namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// The route of a register's saved filter: NotDefined leaves it open, the value the other registers' FillFilter
    /// (UCDFDocsRstNew, UCTaxBasedOnCheckRst) write into an empty filter's ROUTE and SUBROUTE.
    /// </summary>
    public enum DocRouteFilter
    {
        NotDefined = -15
    }
}
