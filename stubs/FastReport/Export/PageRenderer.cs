// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Collections.Generic;
using SkiaSharp;

namespace FastReport.Export
{
    /// <summary>Draws the lines of a prepared page on an A4 canvas, cells of a line at tab stops.</summary>
    internal static class PageRenderer
    {
        internal const float Width = 595, Height = 842, Margin = 40;

        internal static SKPaint NewPaint()
        {
            return new SKPaint { TextSize = 9, IsAntialias = true, Color = SKColors.Black, Typeface = SKTypeface.FromFamilyName(Report.FontFamily()) };
        }

        /// <summary>Splits a prepared page into the pieces that fit one sheet each.</summary>
        internal static IEnumerable<List<string>> Sheets(List<string> lines, SKPaint paint)
        {
            int perSheet = (int)((Height - 2 * Margin) / paint.FontSpacing);
            for (int i = 0; i == 0 || i < lines.Count; i += perSheet)
                yield return lines.GetRange(i, System.Math.Min(perSheet, System.Math.Max(0, lines.Count - i)));
        }

        internal static void Draw(SKCanvas canvas, List<string> lines, SKPaint paint)
        {
            float tab = paint.MeasureText("0000000000000000");
            float y = Margin + paint.FontSpacing;
            foreach (string line in lines)
            {
                float x = Margin;
                foreach (string cell in line.Split('\t'))
                {
                    canvas.DrawText(cell, x, y, paint);
                    x += System.Math.Max(tab, paint.MeasureText(cell) + 8);
                }
                y += paint.FontSpacing;
            }
        }
    }
}
