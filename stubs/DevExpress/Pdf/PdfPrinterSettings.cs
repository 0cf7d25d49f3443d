// A stand-in for the DevExpress library (DevExpress.Pdf): only what the suite calls.
using System.Drawing.Printing;

namespace DevExpress.Pdf
{
    /// <summary>The printer settings a PDF document is printed with.</summary>
    public class PdfPrinterSettings
    {
        public PdfPrinterSettings(PrinterSettings settings)
        {
            Settings = settings;
        }

        public PrinterSettings Settings { get; }
    }
}
