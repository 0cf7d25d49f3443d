// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport.Utils
{
    /// <summary>The settings that hold for every report of the program.</summary>
    public static class Config
    {
        public static ReportSettings ReportSettings { get; } = new ReportSettings();
    }
}
