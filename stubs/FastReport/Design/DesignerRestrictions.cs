// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport.Design
{
    public class DesignerRestrictions
    {
        public bool DontShowRecentFiles { get; set; }

        public bool DontLoadReport { get; set; }

        public bool DontCreateReport { get; set; }
    }
}
