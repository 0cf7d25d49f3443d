// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.PageOrientation): only the members the project calls.
namespace Infragistics.Documents.Reports.Report
{
    public enum PageOrientation
    {
        Landscape,
        Portrait,
    }
}
