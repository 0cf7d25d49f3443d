// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport.Dialog
{
    /// <summary>A page of the report that asks the user for values before the report runs; a hidden one is skipped.</summary>
    public class DialogPage : Base
    {
        public bool Visible { get; set; } = true;
    }
}
