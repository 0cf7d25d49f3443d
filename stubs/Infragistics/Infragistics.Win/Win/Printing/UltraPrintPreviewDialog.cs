// Stand-in for the Infragistics control suite (Infragistics.Win.Printing.UltraPrintPreviewDialog): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    /// <summary>A preview of a print document.</summary>
    public class UltraPrintPreviewDialog : PrintPreviewDialog
    {
        public UltraPrintPreviewDialog() { }

        public UltraPrintPreviewDialog(IContainer container)
        {
            container.Add(this);
        }
    }
}
