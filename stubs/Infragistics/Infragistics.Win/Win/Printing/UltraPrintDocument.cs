// Stand-in for the Infragistics control suite (Infragistics.Win.Printing.UltraPrintDocument): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Infragistics.Win.Printing
{
    /// <summary>A print document that numbers its pages and lets the page header be drawn.</summary>
    public class UltraPrintDocument : PrintDocument
    {
        public UltraPrintDocument() { }

        public UltraPrintDocument(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The page header: its height, and a text drawn in its middle.</summary>
        public HeaderFooterPageSection Header { get; } = new HeaderFooterPageSection();

        /// <summary>The number of the page being printed, from 1.</summary>
        public int PageNumber { get; protected set; }

        public event EventHandler<HeaderFooterPrintingEventArgs> PageHeaderPrinting;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            PageNumber = 0;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            PageNumber++;
            base.OnPrintPage(e);
        }

        protected virtual void OnPageHeaderPrinting(HeaderFooterPrintingEventArgs e)
        {
            PageHeaderPrinting?.Invoke(this, e);
        }
    }
}
