// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.ReportBand): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>A header or footer: texts stacked from its top.</summary>
    internal class ReportBand : ISectionHeader, ISectionFooter
    {
        internal readonly List<ReportText> Texts = new List<ReportText>();

        public bool Repeat { get; set; }
        public float Height { get; set; }

        public IText AddText(float x, float y)
        {
            ReportText text = new ReportText();
            Texts.Add(text);
            return text;
        }
    }
}
