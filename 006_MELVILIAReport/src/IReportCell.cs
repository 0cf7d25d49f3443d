namespace MELVILIA.Report
{
    /// <summary>A cell of a report row, as the report's COM-visible interfaces hand it out (ReportCell and its kinds).</summary>
    public interface IReportCell
    {
    }
}
