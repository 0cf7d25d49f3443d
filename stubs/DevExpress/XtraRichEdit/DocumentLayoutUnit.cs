// A stand-in for the DevExpress library (DevExpress.XtraRichEdit): only what the suite calls.
namespace DevExpress.XtraRichEdit
{
    public enum DocumentLayoutUnit
    {
        Document,
        Twip,
        Pixel,
        Point
    }
}
