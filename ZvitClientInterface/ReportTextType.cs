namespace ZvitClientInterface
{
    /// <summary>
    /// The kind of a line of a protocol, which sets how it is shown.
    /// </summary>
    public enum ReportTextType
    {
        Text,
        Simple,
        Information,
        Warning,
        Wrong,
        Possibly_Error,
        Section,
        ImportantData1
    }
}
