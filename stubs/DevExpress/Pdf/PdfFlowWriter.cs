// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using System;
using System.Collections.Generic;
using System.IO;
using DevExpress.XtraPrinting;
using PdfSharp.Drawing;

namespace DevExpress.Pdf
{
    /// <summary>Writes text lines, pictures and table rows down PDF pages, starting a new page when one is full.</summary>
    internal class PdfFlowWriter : IDisposable
    {
        private readonly PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
        private readonly double width;
        private readonly double height;
        private readonly double left;
        private readonly double top;
        private readonly double right;
        private readonly double bottom;
        private readonly XFont font;
        private XGraphics graphics;
        private double y;

        /// <summary>Sizes and margins in points.</summary>
        public PdfFlowWriter(double width, double height, double left, double top, double right, double bottom, PdfExportOptions options)
        {
            PdfFontResolver.Install();
            this.width = width;
            this.height = height;
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
            font = new XFont("Arial", 10, XFontStyleEx.Regular);
            if (options != null)
            {
                document.Info.Author = options.DocumentOptions.Author ?? string.Empty;
                document.Options.CompressContentStreams = options.Compressed;
            }
        }

        private double LineHeight
        {
            get { return font.GetHeight(); }
        }

        private double TextWidth
        {
            get { return width - left - right; }
        }

        private void NewPage()
        {
            graphics?.Dispose();
            PdfSharp.Pdf.PdfPage page = document.AddPage();
            page.Width = XUnit.FromPoint(width);
            page.Height = XUnit.FromPoint(height);
            graphics = XGraphics.FromPdfPage(page);
            y = top;
        }

        private void Room(double needed)
        {
            if (graphics == null || (y + needed > height - bottom && y > top))
                NewPage();
        }

        /// <summary>Writes text, one line a paragraph, each wrapped at word ends to the page width.</summary>
        public void WriteText(string text)
        {
            foreach (string paragraph in (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
            {
                foreach (string line in Wrap(paragraph.Replace("\t", "    "), TextWidth))
                {
                    Room(LineHeight);
                    graphics.DrawString(line, font, XBrushes.Black, new XRect(left, y, TextWidth, LineHeight), XStringFormats.TopLeft);
                    y += LineHeight;
                }
            }
        }

        /// <summary>Writes a picture of the given size in points, made smaller where it is wider or taller than a page allows.</summary>
        public void WriteImage(byte[] data, double imageWidth, double imageHeight)
        {
            double scale = Math.Min(1, Math.Min(TextWidth / imageWidth, (height - top - bottom) / imageHeight));
            Room(imageHeight * scale);
            using (XImage image = XImage.FromStream(new MemoryStream(data)))
                graphics.DrawImage(image, left, y, imageWidth * scale, imageHeight * scale);
            y += imageHeight * scale;
        }

        /// <summary>Writes one row of a table, each cell's text cut to its share of the page width.</summary>
        public void WriteRow(IList<string> cells)
        {
            Room(LineHeight);
            double cellWidth = TextWidth / Math.Max(1, cells.Count);
            for (int i = 0; i < cells.Count; i++)
            {
                XRect cell = new XRect(left + i * cellWidth, y, cellWidth, LineHeight);
                graphics.DrawRectangle(XPens.LightGray, cell);
                graphics.DrawString(Fit(cells[i] ?? string.Empty, cellWidth - 4), font, XBrushes.Black,
                    new XRect(cell.X + 2, cell.Y, cell.Width - 4, cell.Height), XStringFormats.TopLeft);
            }
            y += LineHeight;
        }

        /// <summary>Leaves a blank line, as between two sheets.</summary>
        public void Skip()
        {
            y += LineHeight;
        }

        private IEnumerable<string> Wrap(string paragraph, double limit)
        {
            if (graphics == null)
                NewPage();
            string line = string.Empty;
            foreach (string word in paragraph.Split(' '))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && graphics.MeasureString(candidate, font).Width > limit)
                {
                    yield return line;
                    line = word;
                }
                else
                {
                    line = candidate;
                }
            }
            yield return line;
        }

        private string Fit(string text, double limit)
        {
            while (text.Length > 0 && graphics.MeasureString(text, font).Width > limit)
                text = text.Substring(0, text.Length - 1);
            return text;
        }

        /// <summary>Saves the pages written; with nothing written the document has one blank page.</summary>
        public void Save(Stream stream)
        {
            if (graphics == null)
                NewPage();
            graphics.Dispose();
            graphics = null;
            document.Save(stream, false);
        }

        public void Dispose()
        {
            graphics?.Dispose();
            document.Dispose();
        }
    }
}
