// A stand-in for the DevExpress library (DevExpress.XtraPdfViewer): only what the suite calls.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    /// <summary>The items of the viewer's context menu about to show; a handler may remove them, and an empty menu is not shown.</summary>
    public class PdfPopupMenuShowingEventArgs : EventArgs
    {
        public PdfPopupMenuShowingEventArgs(IList<ToolStripItem> itemLinks)
        {
            ItemLinks = itemLinks;
        }

        public IList<ToolStripItem> ItemLinks { get; }
    }
}
