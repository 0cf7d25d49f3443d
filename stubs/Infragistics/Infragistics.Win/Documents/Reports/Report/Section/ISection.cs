// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Section.ISection): only the members the project calls.
using System;
using Infragistics.Documents.Reports.Report.Text;

namespace Infragistics.Documents.Reports.Report.Section
{
    /// <summary>A section of a report.</summary>
    public interface ISection
    {
        ISectionHeader AddHeader();
        ISectionFooter AddFooter();
        Infragistics.Documents.Reports.Report.PageSize PageSize { get; set; }
        Infragistics.Documents.Reports.Report.PageMargins PageMargins { get; set; }
    }
}
