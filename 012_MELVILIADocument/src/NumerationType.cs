namespace MELVILIA.Document
{
    /// <summary>
    /// The numbering schemes of a primary document's template (RTFDocument.NumerationScheme, stored as
    /// "num-scheme"): none, numbers anew each month, or each year.
    /// </summary>
    public static class NumerationType
    {
        public const int None = 0;
        public const int ByMonth = 1;
        public const int ByYear = 2;
    }
}
