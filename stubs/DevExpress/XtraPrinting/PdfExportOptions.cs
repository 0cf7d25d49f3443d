// A stand-in for the DevExpress library (DevExpress.XtraPrinting): only what the suite calls.
namespace DevExpress.XtraPrinting
{
    /// <summary>How a document is exported to PDF: its information, compression and image handling.</summary>
    public class PdfExportOptions
    {
        public PdfDocumentOptions DocumentOptions { get; } = new PdfDocumentOptions();

        public bool Compressed { get; set; } = true;

        public bool ConvertImagesToJpeg { get; set; } = true;

        public PdfJpegImageQuality ImageQuality { get; set; } = PdfJpegImageQuality.Highest;

        public PdfACompatibility PdfACompatibility { get; set; }
    }
}
