// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Text.IText): only the members the project calls.
using System;

namespace Infragistics.Documents.Reports.Report.Text
{
    /// <summary>A text of a report.</summary>
    public interface IText
    {
        Infragistics.Documents.Reports.Report.Paddings Paddings { get; }
        Infragistics.Documents.Reports.Report.TextAlignment Alignment { get; set; }
        void AddContent(string text);
        void AddPageNumber();
    }
}
