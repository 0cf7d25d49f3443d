// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.ProjectionPage): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>A laid-out page of a section.</summary>
    internal class ProjectionPage : IProjectionPage
    {
        private readonly ReportSection section;
        private readonly int number, start, count;
        private readonly float top, lineHeight;

        public ProjectionPage(ReportSection section, int number, int start, int count, float top, float lineHeight)
        {
            this.section = section;
            this.number = number;
            this.start = start;
            this.count = count;
            this.top = top;
            this.lineHeight = lineHeight;
        }

        public float Width { get { return section.Size.Width; } }
        public float Height { get { return section.Size.Height; } }

        public void Draw(Graphics.Graphics graphics)
        {
            System.Drawing.Graphics g = graphics.Inner;
            PageMargins m = section.Margins;
            float width = Width - m.Left - m.Right;
            // The fonts are fixed, Arial 7 for body and footer and Arial 9 bold for the header,
            // whatever styles the report sets; Infragistics draws each element in the style set on
            // it.
            using (Font font = new Font("Arial", 7f))
            using (Font bold = new Font("Arial", 9f, FontStyle.Bold))
            {
                if (section.Header != null) DrawBand(g, section.Header, bold, m.Left, m.Top, width);
                if (section.Footer != null) DrawBand(g, section.Footer, font, m.Left, Height - m.Bottom - section.Footer.Height, width);
                if (section.Captions == null) return;
                float[] widths = section.Widths;
                float total = 0;
                foreach (float w in widths) total += w;
                float factor = total > 0 ? width / total : 1;
                DrawRow(g, section.Captions, widths, factor, bold.FontFamily, m.Left, top, true);
                for (int i = 0; i < count; i++)
                    DrawRow(g, section.Rows[start + i], widths, factor, font.FontFamily, m.Left, top + (i + 1) * lineHeight, false);
            }
        }

        private void DrawBand(System.Drawing.Graphics g, ReportBand band, Font font, float left, float y, float width)
        {
            foreach (ReportText text in band.Texts)
            {
                y += text.Paddings.Top;
                StringFormat format = new StringFormat { Alignment = text.Alignment.Horizontal == Infragistics.Documents.Reports.Report.Alignment.Center ? StringAlignment.Center : text.Alignment.Horizontal == Infragistics.Documents.Reports.Report.Alignment.Right ? StringAlignment.Far : StringAlignment.Near };
                g.DrawString(text.Render(number), font, Brushes.Black, new RectangleF(left, y, width, font.GetHeight(g) + 2), format);
                y += font.GetHeight(g);
            }
        }

        private void DrawRow(System.Drawing.Graphics g, string[] cells, float[] widths, float factor, FontFamily family, float x, float y, bool header)
        {
            using (Font font = new Font(family, 7f, header ? FontStyle.Bold : FontStyle.Regular))
                for (int c = 0; c < cells.Length && c < widths.Length; c++)
                {
                    RectangleF rect = new RectangleF(x, y, widths[c] * factor, lineHeight);
                    g.DrawRectangle(Pens.Gray, rect.X, rect.Y, rect.Width, rect.Height);
                    g.DrawString(cells[c], font, Brushes.Black, rect, new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap, LineAlignment = StringAlignment.Center });
                    x += rect.Width;
                }
        }
    }
}
