/*
 * A report picker that raises one report on double-click and returns the selection.
 */
namespace EvreTix.Blnk
{
    public interface ISelectRepControl
    {
        event ReportDblClickHandler OnReportDblClick;
        SelectedReports GetSelected();
    }

    public delegate void ReportDblClickHandler(SelectedReport rep);
}
