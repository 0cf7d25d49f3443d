// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Projection.IProjectionPage): only the members the project calls.
using System;

namespace Infragistics.Documents.Reports.Report.Projection
{
    /// <summary>A laid-out page that draws itself.</summary>
    public interface IProjectionPage
    {
        float Width { get; }
        float Height { get; }
        void Draw(Infragistics.Documents.Reports.Graphics.Graphics graphics);
    }
}
