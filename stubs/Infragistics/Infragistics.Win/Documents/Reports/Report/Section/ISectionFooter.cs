// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Section.ISectionFooter): only the members the project calls.
using System;
using Infragistics.Documents.Reports.Report.Text;

namespace Infragistics.Documents.Reports.Report.Section
{
    public interface ISectionFooter
    {
        bool Repeat { get; set; }
        float Height { get; set; }
        IText AddText(float x, float y);
    }
}
