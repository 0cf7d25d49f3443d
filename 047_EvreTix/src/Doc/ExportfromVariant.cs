namespace EvreTix.Doc
{
    /// <summary>
    /// What an export is for: the values of the export form's format options, in their order.
    /// </summary>
    public enum ExportfromVariant
    {
        ForContr = 0,
        ForExchange = 1,
        WithKvt = 2,
        WithXBRL = 3
    }
}
