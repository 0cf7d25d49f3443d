// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.FileFormat): only the members the project calls.
namespace Infragistics.Documents.Reports.Report
{
    public enum FileFormat
    {
        PDF,
        XPS,
    }
}
