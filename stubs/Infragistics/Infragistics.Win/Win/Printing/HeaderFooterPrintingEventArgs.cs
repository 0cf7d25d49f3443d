// Stand-in for the Infragistics control suite (Infragistics.Win.Printing.HeaderFooterPrintingEventArgs): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    public class HeaderFooterPrintingEventArgs : CancelEventArgs
    {
        public HeaderFooterPrintingEventArgs(Graphics graphics, Rectangle rect)
        {
            Graphics = graphics;
            RectInsideBorders = rect;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle RectInsideBorders { get; private set; }
    }
}
