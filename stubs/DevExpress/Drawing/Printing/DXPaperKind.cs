// A stand-in for the DevExpress library (DevExpress.Drawing.Printing): only what the suite calls.
namespace DevExpress.Drawing.Printing
{
    public enum DXPaperKind
    {
        Custom,
        Letter,
        A4
    }
}
