namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// The groups the view asks the linked documents of (IRTFs.GetMainLinkedDocsCode's third argument): Tax, the
    /// tax invoices' group, 15000 as the view's other calls of the same look-up pass it.
    /// </summary>
    public enum DocGroups
    {
        Tax = 15000
    }
}
