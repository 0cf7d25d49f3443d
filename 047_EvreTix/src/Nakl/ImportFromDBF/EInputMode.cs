namespace EvreTix.Nakl.ImportFromDBF
{
    /// <summary>
    /// How the import's dates are given: by a period or by an interval of dates (the values of the
    /// form's option set).
    /// </summary>
    public enum EInputMode
    {
        PER = 1,
        INTERVAL = 2
    }
}
