namespace MELVILIA.Report
{
    /// <summary>What a report asks of the program about on-line forms; handed out by MELVILIAEnvironment.</summary>
    public interface IReportInfoSupport
    {
        bool IsMiveNoOnLine { get; }

        bool IsFreeOnlineForm(string edrpou, string dept, string charcode);
    }
}
