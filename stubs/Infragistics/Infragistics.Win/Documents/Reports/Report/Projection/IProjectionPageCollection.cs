// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Projection.IProjectionPageCollection): only the members the project calls.
using System;

namespace Infragistics.Documents.Reports.Report.Projection
{
    public interface IProjectionPageCollection
    {
        int Count { get; }
        IProjectionPage this[int index] { get; }
    }
}
