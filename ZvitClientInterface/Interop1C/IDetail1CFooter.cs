namespace ZvitClientInterface.Interop1C
{
    /// <summary>
    /// The closing line of the details of a report cell, with the total.
    /// </summary>
    public interface IDetail1CFooter
    {
        string Caption { get; }

        string Value { get; }
    }
}
