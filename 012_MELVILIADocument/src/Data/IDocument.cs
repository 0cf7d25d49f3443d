namespace MELVILIA.Document.Data
{
    /// <summary>
    /// A document as the clients read it: a record whose values and tables are reached as a row's
    /// (GetValue, GetTable).
    /// </summary>
    public interface IDocument : IDocumentRow
    {
    }
}
