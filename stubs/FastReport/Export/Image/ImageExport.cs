// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.IO;
using SkiaSharp;

namespace FastReport.Export.Image
{
    /// <summary>Writes the first sheet of the prepared report as a picture.</summary>
    public class ImageExport : ExportBase
    {
        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Png;

        public int Resolution { get; set; } = 96;

        protected override string FileFilter { get { return "Picture (*.png;*.jpg)|*.png;*.jpg"; } }

        public override void Export(Report report, Stream stream)
        {
            if (report.PreparedPages.Count == 0) report.Prepare();
            float scale = Resolution / 72f;
            using (var bitmap = new SKBitmap((int)(PageRenderer.Width * scale), (int)(PageRenderer.Height * scale)))
            using (var canvas = new SKCanvas(bitmap))
            using (SKPaint paint = PageRenderer.NewPaint())
            {
                canvas.Clear(SKColors.White);
                canvas.Scale(scale);
                foreach (var sheet in PageRenderer.Sheets(report.PreparedPages.Count > 0 ? report.PreparedPages[0] : new System.Collections.Generic.List<string>(), paint))
                {
                    PageRenderer.Draw(canvas, sheet, paint);
                    break;
                }
                using (var image = SKImage.FromBitmap(bitmap))
                using (var data = image.Encode(ImageFormat == ImageExportFormat.Jpeg ? SKEncodedImageFormat.Jpeg : SKEncodedImageFormat.Png, 90))
                    data.SaveTo(stream);
            }
        }
    }
}
