namespace EvreTix.TELDANEX.Contribution
{
    /// <summary>
    /// Same members and values as EvreTix.Doc.CheckSelectedType, but a separate type that needs a
    /// cast.
    /// </summary>
    public enum CheckSelectedType
    {
        None = -1,
        All,
        OnlySelected
    }
}
