// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Alignment): only the members the project calls.
namespace Infragistics.Documents.Reports.Report
{
    public enum Alignment
    {
        Center,
        Left,
        Right,
        Justify,
    }
}
