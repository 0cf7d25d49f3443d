namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The registers' comparer of a document number column (NUM, DOCNUM): NumSortComparer's order, numbers as
    /// numbers and other texts as texts, under the name the registers give it.
    /// </summary>
    public class NumFieldComparer : NumSortComparer
    {
    }
}
