namespace ZvitClientInterface.Interop1C
{
    /// <summary>
    /// A line of the details of a report cell.
    /// </summary>
    public interface IDetail1C
    {
        Detail1CKind Kind { get; }
    }
}
