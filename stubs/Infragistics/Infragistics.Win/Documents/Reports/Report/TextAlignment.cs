// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.TextAlignment): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    public class TextAlignment
    {
        public TextAlignment(Alignment horizontal)
        {
            Horizontal = horizontal;
        }

        public Alignment Horizontal { get; private set; }
    }
}
