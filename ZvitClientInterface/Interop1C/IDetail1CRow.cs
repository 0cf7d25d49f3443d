namespace ZvitClientInterface.Interop1C
{
    /// <summary>
    /// A line of the details of a report cell: the entry, its caption and its value.
    /// </summary>
    public interface IDetail1CRow
    {
        int Id { get; }

        string Caption { get; }

        string Value { get; }
    }
}
