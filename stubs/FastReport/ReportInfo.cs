// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport
{
    /// <summary>The report's title and description, kept in its template.</summary>
    public class ReportInfo
    {
        public string Name { get; set; } = "";

        public string Author { get; set; } = "";

        public string Description { get; set; } = "";
    }
}
