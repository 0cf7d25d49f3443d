// A stand-in for the DevExpress library (DevExpress.XtraPdfViewer): only what the suite calls.
namespace DevExpress.XtraPdfViewer
{
    public delegate void PdfZoomChangedEventHandler(object sender, PdfZoomChangedEventArgs e);
}
