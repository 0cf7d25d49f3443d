// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.Paddings): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    public class Paddings
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }
}
