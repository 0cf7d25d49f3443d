// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.ProjectionPageCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    internal class ProjectionPageCollection : List<IProjectionPage>, IProjectionPageCollection
    {
    }
}
