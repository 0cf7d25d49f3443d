// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.ReportText): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>A line of text with a page number where asked.</summary>
    internal class ReportText : IText
    {
        private readonly List<object> content = new List<object>();

        public Paddings Paddings { get; } = new Paddings();
        public TextAlignment Alignment { get; set; } = new TextAlignment(Infragistics.Documents.Reports.Report.Alignment.Left);

        public void AddContent(string text)
        {
            content.Add(text);
        }

        public void AddPageNumber()
        {
            content.Add(PageNumberMark.Value);
        }

        internal string Render(int pageNumber)
        {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (object part in content) text.Append(part is PageNumberMark ? pageNumber.ToString() : (string)part);
            return text.ToString();
        }

        private class PageNumberMark
        {
            public static readonly PageNumberMark Value = new PageNumberMark();
        }
    }
}
