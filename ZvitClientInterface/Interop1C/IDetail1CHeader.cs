namespace ZvitClientInterface.Interop1C
{
    /// <summary>
    /// The heading line of the details of a report cell.
    /// </summary>
    public interface IDetail1CHeader
    {
        string Caption { get; }
    }
}
