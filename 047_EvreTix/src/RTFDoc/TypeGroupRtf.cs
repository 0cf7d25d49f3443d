namespace EvreTix.RTFDoc
{
    /// <summary>
    /// How a form of a document's settings is opened (its TGR, MAINTGR): as a report form through the forms'
    /// templates (the tax invoices' forms), or as an RTF template.
    /// </summary>
    public enum TypeGroupRtf : short
    {
        NotUseRtf = 0,
        UseRtf = 1
    }
}
