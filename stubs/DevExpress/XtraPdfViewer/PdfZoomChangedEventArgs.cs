// A stand-in for the DevExpress library (DevExpress.XtraPdfViewer): only what the suite calls.
using System;

namespace DevExpress.XtraPdfViewer
{
    /// <summary>The viewer's new zoom, in percent.</summary>
    public class PdfZoomChangedEventArgs : EventArgs
    {
        public PdfZoomChangedEventArgs(float zoomFactor)
        {
            ZoomFactor = zoomFactor;
        }

        public float ZoomFactor { get; }
    }
}
