// A stand-in for the DevExpress library (DevExpress.XtraPdfViewer): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public class PdfPopupMenuShowingEventArgs : EventArgs
    {
    }
}
