// Stand-in for the Infragistics control suite (Infragistics.Documents.Reports.Report.PdfImageWriter): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.Projection;

namespace Infragistics.Documents.Reports.Report
{
    /// <summary>Writes pages given as JPEG images into a PDF file.</summary>
    internal static class PdfImageWriter
    {
        /// <summary>
        /// Each page goes in as one JPEG picture, so the PDF has no selectable text, unlike the
        /// Infragistics Publish, which writes page content as vector PDF.
        /// </summary>
        public static void Write(Stream output, List<byte[]> images, List<SizeF> sizes, float scale)
        {
            List<long> offsets = new List<long>();
            int pageCount = images.Count;
            int objectCount = 2 + pageCount * 3;
            Action<string> text = s => { byte[] b = System.Text.Encoding.ASCII.GetBytes(s); output.Write(b, 0, b.Length); };
            text("%PDF-1.4\n");
            offsets.Add(output.Position);
            text("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n");
            offsets.Add(output.Position);
            System.Text.StringBuilder kids = new System.Text.StringBuilder();
            for (int i = 0; i < pageCount; i++) kids.Append(3 + i * 3).Append(" 0 R ");
            text("2 0 obj << /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >> endobj\n");
            for (int i = 0; i < pageCount; i++)
            {
                int pageId = 3 + i * 3, contentId = pageId + 1, imageId = pageId + 2;
                string w = sizes[i].Width.ToString(System.Globalization.CultureInfo.InvariantCulture);
                string h = sizes[i].Height.ToString(System.Globalization.CultureInfo.InvariantCulture);
                offsets.Add(output.Position);
                text(pageId + " 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 " + w + " " + h + "] /Contents " + contentId + " 0 R /Resources << /XObject << /Im" + i + " " + imageId + " 0 R >> >> >> endobj\n");
                string content = "q " + w + " 0 0 " + h + " 0 0 cm /Im" + i + " Do Q";
                offsets.Add(output.Position);
                text(contentId + " 0 obj << /Length " + content.Length + " >> stream\n" + content + "\nendstream endobj\n");
                offsets.Add(output.Position);
                text(imageId + " 0 obj << /Type /XObject /Subtype /Image /Width " + (int)(sizes[i].Width * scale) + " /Height " + (int)(sizes[i].Height * scale)
                    + " /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode /Length " + images[i].Length + " >> stream\n");
                output.Write(images[i], 0, images[i].Length);
                text("\nendstream endobj\n");
            }
            long xref = output.Position;
            text("xref\n0 " + (objectCount + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets) text(offset.ToString("D10") + " 00000 n \n");
            text("trailer << /Size " + (objectCount + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        }
    }
}
