// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DevExpress.Drawing;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;

namespace DevExpress.Pdf
{
    /// <summary>
    /// Drawing for PDF pages: what is drawn is kept, in the units of the resolution later given, and put on a page's
    /// foreground by AddToPageForeground. Transforms apply to what is drawn after them, as in GDI+.
    /// </summary>
    public class PdfGraphics : IDisposable
    {
        private readonly List<Action<XGraphics>> steps = new List<Action<XGraphics>>();

        internal PdfGraphics()
        {
            PdfFontResolver.Install();
        }

        public bool ConvertImagesToJpeg { get; set; } = true;

        public void RotateTransform(float angle)
        {
            steps.Add(graphics => graphics.RotateTransform(angle));
        }

        public void TranslateTransform(float dx, float dy)
        {
            steps.Add(graphics => graphics.TranslateTransform(dx, dy));
        }

        public void DrawImage(DXImage image, RectangleF bounds)
        {
            byte[] png;
            using (MemoryStream stream = image.ToPngStream())
                png = stream.ToArray();
            steps.Add(graphics =>
            {
                using (XImage picture = XImage.FromStream(new MemoryStream(png)))
                    graphics.DrawImage(picture, bounds.X, bounds.Y, bounds.Width, bounds.Height);
            });
        }

        public void DrawString(string text, Font font, Brush brush, RectangleF layout)
        {
            Color color = brush is SolidBrush ? ((SolidBrush)brush).Color : Color.Black;
            string family = font.FontFamily.Name;
            double size = font.SizeInPoints;
            XFontStyleEx style = (font.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (font.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            steps.Add(graphics =>
            {
                XTextFormatter formatter = new XTextFormatter(graphics);
                formatter.DrawString(text ?? string.Empty, new XFont(family, size, style), new XSolidBrush(XColor.FromArgb(color.ToArgb())),
                    new XRect(layout.X, layout.Y, layout.Width, layout.Height), XStringFormats.TopLeft);
            });
        }

        /// <summary>Draws everything kept onto a page, a unit being 1/dpi of an inch.</summary>
        public void AddToPageForeground(PdfPage page, float dpiX, float dpiY)
        {
            using (XGraphics graphics = XGraphics.FromPdfPage(page.Inner, XGraphicsPdfPageOptions.Append))
            {
                graphics.ScaleTransform(72.0 / dpiX, 72.0 / dpiY);
                foreach (Action<XGraphics> step in steps)
                    step(graphics);
            }
        }

        public void Dispose()
        {
            steps.Clear();
        }
    }
}
