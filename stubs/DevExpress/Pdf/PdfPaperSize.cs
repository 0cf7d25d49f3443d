// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
namespace DevExpress.Pdf
{
    /// <summary>A paper size of a PDF page, in points.</summary>
    public class PdfPaperSize
    {
        public static readonly PdfPaperSize Letter = new PdfPaperSize(612, 792);

        private PdfPaperSize(double width, double height)
        {
            Width = width;
            Height = height;
        }

        public double Width { get; }

        public double Height { get; }
    }
}
