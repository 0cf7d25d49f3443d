// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System.IO;
using SkiaSharp;

namespace TXTextControl
{
    /// <summary>Writes the document's text as a PDF, A4 pages with the section's margins, through SkiaSharp.</summary>
    internal static class PdfWriter
    {
        /// <summary>
        /// The PDF from this stub holds only plain text in one font and size, with tabs turned into
        /// spaces, while TX Text Control keeps the document's formatting and pictures.
        /// </summary>
        internal static byte[] Write(string text, SectionFormat format)
        {
            // Pages here are always A4 in points, whatever the section's page size, which TX Text
            // Control uses.
            const float width = 595, height = 842;
            float left = (float)(format.PageMargins.Left * 0.72), top = (float)(format.PageMargins.Top * 0.72);
            float right = (float)(format.PageMargins.Right * 0.72), bottom = (float)(format.PageMargins.Bottom * 0.72);
            using (var stream = new MemoryStream())
            {
                using (var document = SKDocument.CreatePdf(stream))
                using (var paint = new SKPaint { TextSize = 11, IsAntialias = true, Color = SKColors.Black, Typeface = SKTypeface.FromFamilyName("DejaVu Sans") })
                {
                    float lineHeight = paint.FontSpacing;
                    SKCanvas canvas = null;
                    float y = 0;
                    foreach (string page in (text ?? "").Replace("\r", "").Split('\f'))
                    {
                        if (canvas != null) document.EndPage();
                        canvas = document.BeginPage(width, height);
                        y = top + lineHeight;
                        foreach (string paragraph in page.Split('\n'))
                        {
                            foreach (string line in Wrap(paragraph.Replace('\t', ' '), paint, width - left - right))
                            {
                                if (y > height - bottom)
                                {
                                    document.EndPage();
                                    canvas = document.BeginPage(width, height);
                                    y = top + lineHeight;
                                }
                                canvas.DrawText(line, left, y, paint);
                                y += lineHeight;
                            }
                        }
                    }
                    document.EndPage();
                    document.Close();
                }
                return stream.ToArray();
            }
        }

        private static System.Collections.Generic.IEnumerable<string> Wrap(string paragraph, SKPaint paint, float width)
        {
            string rest = paragraph;
            do
            {
                int n = (int)paint.BreakText(rest, width);
                if (n <= 0) n = rest.Length;
                if (n < rest.Length)
                {
                    int space = rest.LastIndexOf(' ', n - 1);
                    if (space > 0) n = space + 1;
                }
                yield return rest.Substring(0, n).TrimEnd();
                rest = rest.Substring(n);
            } while (rest.Length > 0);
        }
    }
}
