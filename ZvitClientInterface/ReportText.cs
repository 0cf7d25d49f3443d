namespace ZvitClientInterface
{
    /// <summary>
    /// A line of a protocol with its kind.
    /// </summary>
    public class ReportText
    {
        public string Text { get; set; }

        public ReportTextType Type { get; set; }
    }
}
