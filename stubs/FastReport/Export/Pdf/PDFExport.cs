// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.IO;
using SkiaSharp;

namespace FastReport.Export.Pdf
{
    /// <summary>Writes the prepared pages as a PDF document.</summary>
    public class PDFExport : ExportBase
    {
        protected override string FileFilter { get { return "PDF (*.pdf)|*.pdf"; } }

        public override void Export(Report report, Stream stream)
        {
            if (report.PreparedPages.Count == 0) report.Prepare();
            using (var managed = new SKManagedWStream(stream))
            using (var document = SKDocument.CreatePdf(managed))
            using (SKPaint paint = PageRenderer.NewPaint())
            {
                foreach (var page in report.PreparedPages)
                {
                    foreach (var sheet in PageRenderer.Sheets(page, paint))
                    {
                        PageRenderer.Draw(document.BeginPage(PageRenderer.Width, PageRenderer.Height), sheet, paint);
                        document.EndPage();
                    }
                }
                document.Close();
            }
        }
    }
}
