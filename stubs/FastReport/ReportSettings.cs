// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport
{
    public class ReportSettings
    {
        public bool ShowProgress { get; set; } = true;

        public Language DefaultLanguage { get; set; }
    }
}
