/*
 * Grid print document that adds a header to the first page only: a bold caption followed by two
 * lines, each pairing a range caption with a date in day.month.year form. The caption, dates, font
 * family and base size come from properties that must be set before printing. The base header
 * handling runs after the custom drawing.
 */
using System;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Printing;

namespace EvreTix.Spr.Partner
{
    class GridPrintDocument
    :UltraGridPrintDocument
    {
        private readonly string DATE_FORMAT = "dd.MM.yyyy";

        public string HeaderCaption { get; set; }
        public DateTime DtStart { get; set; }
        public DateTime DtEnd { get; set; }
        public string RangeStartCaption { get; set; }
        public string RangeEndCaption { get; set; }
        public float FontSize { get; set; }
        public FontFamily CaptFontFamily { get; set; }

        protected override void OnPageHeaderPrinting(HeaderFooterPrintingEventArgs e)
        {
            if (PageNumber == 1)
            {
                Rectangle rect = e.RectInsideBorders;
                float y = rect.Y;
                // The header is drawn half again as large as FontSize: 10 becomes 15 on every print.
                float fontSize = FontSize * 1.5f;
                float x;

                using (Font fnt = new Font(CaptFontFamily, fontSize))
                using (Font bold = new Font(CaptFontFamily, fontSize, FontStyle.Bold))
                {
                    // The bold caption's measured height is the vertical step for all three rows,
                    // so the date rows are spaced by the title's height.
                    SizeF size = e.Graphics.MeasureString(HeaderCaption, bold);
                    RectangleF titleRect = new RectangleF(
                        rect.X, rect.Y, rect.Width, size.Height);
                    StringFormat format = new StringFormat();
                    format.LineAlignment = StringAlignment.Center;

                    e.Graphics.DrawString(HeaderCaption, bold, Brushes.Black, titleRect, format);
                    y += size.Height;

                    x = rect.X;
                    e.Graphics.DrawString(RangeStartCaption, fnt, Brushes.Black, new PointF(x, y));
                    // Dates start a quarter of the border width in from the left edge; Width is an
                    // int, so a width of 803 yields an offset of 200.
                    x += rect.Width / 4;
                    e.Graphics.DrawString(DtStart.ToString(DATE_FORMAT), bold, Brushes.Black, new PointF(x, y));

                    y += size.Height;

                    x = rect.X;
                    e.Graphics.DrawString(RangeEndCaption, fnt, Brushes.Black, new PointF(x, y));
                    x += rect.Width / 4;
                    e.Graphics.DrawString(DtEnd.ToString(DATE_FORMAT), bold, Brushes.Black, new PointF(x, y));

                }
            }

            // Called on every page, not only the first, so the base header handling is never
            // skipped.
            base.OnPageHeaderPrinting(e);
        }   

        
    }
}
