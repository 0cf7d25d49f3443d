// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
namespace FastReport.Design
{
    /// <summary>The designer that edits a report.</summary>
    public class Designer
    {
        public DesignerRestrictions Restrictions { get; } = new DesignerRestrictions();
    }
}
