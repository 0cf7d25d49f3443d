// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.ReportSection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>A section: a header and footer on every page, and the table exported into it.</summary>
    internal class ReportSection : ISection
    {
        internal ReportBand Header, Footer;
        internal readonly List<string[]> Rows = new List<string[]>();
        internal string[] Captions;
        internal float[] Widths;
        internal PageSize Size = PageSize.A4;
        internal PageMargins Margins = new PageMargins(36, 36, 36, 36);

        public PageSize PageSize { get { return Size; } set { Size = value; } }
        public PageMargins PageMargins { get { return Margins; } set { Margins = value; } }

        public ISectionHeader AddHeader()
        {
            return Header = new ReportBand();
        }

        public ISectionFooter AddFooter()
        {
            return Footer = new ReportBand();
        }

        /// <summary>Puts the table's rows on pages below the header and above the footer.</summary>
        internal void Layout(ProjectionPageCollection pages)
        {
            const float lineHeight = 14;
            float top = Margins.Top + (Header == null ? 0 : Header.Height);
            float bottom = Size.Height - Margins.Bottom - (Footer == null ? 0 : Footer.Height);
            int perPage = Math.Max(1, (int)((bottom - top) / lineHeight) - 1);
            int start = 0;
            do
            {
                int count = Math.Min(perPage, Rows.Count - start);
                pages.Add(new ProjectionPage(this, pages.Count + 1, start, count, top, lineHeight));
                start += count;
            }
            while (start < Rows.Count);
        }
    }
}
