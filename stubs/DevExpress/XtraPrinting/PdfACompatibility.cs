// A stand-in for the DevExpress library (DevExpress.XtraPrinting): only what the suite calls.
namespace DevExpress.XtraPrinting
{
    public enum PdfACompatibility
    {
        None,
        PdfA1b,
        PdfA2b,
        PdfA3b
    }
}
