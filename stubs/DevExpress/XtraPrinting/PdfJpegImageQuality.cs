// A stand-in for the DevExpress library (DevExpress.XtraPrinting): only what the suite calls.
namespace DevExpress.XtraPrinting
{
    public enum PdfJpegImageQuality
    {
        Lowest,
        Low,
        Medium,
        High,
        Highest
    }
}
