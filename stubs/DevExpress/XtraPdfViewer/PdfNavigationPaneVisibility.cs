// A stand-in for the DevExpress library (DevExpress.XtraPdfViewer): only what the suite calls.
namespace DevExpress.XtraPdfViewer
{
    public enum PdfNavigationPaneVisibility
    {
        Default,
        Hidden,
        Collapsed,
        Visible,
        Expanded
    }
}
