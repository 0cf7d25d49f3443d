using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZvitClientInterface.Printing
{
    /// <summary>
    /// The print dialog of the program's documents, owned by a window: it sets the document's printer settings and
    /// hands back the chosen page ranges and which pages of them print.
    /// </summary>
    public class PrintDlgEx
    {
        private readonly PrintDocument _Document;
        private readonly IntPtr _Owner;

        public PrintDlgEx(PrintDocument document, IntPtr owner)
        {
            _Document = document;
            _Owner = owner;
        }

        public bool AllowCurrentPage { get; set; }

        public bool AllowSomePages { get; set; }

        /// <summary>The page ranges chosen; all pages when the user chose no range.</summary>
        public MELVILIA.Common.WinApi.PRINTPAGERANGE[] PageRanges { get; private set; }

        /// <summary>Which pages of the ranges print (this dialog offers no odd or even choice).</summary>
        public PrintingPages PrintingPagesKind { get; private set; }

        /// <summary>Shows the dialog; true when the user chose to print.</summary>
        public bool ShowDialog()
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = _Document;
                dialog.UseEXDialog = true;
                dialog.AllowCurrentPage = AllowCurrentPage;
                dialog.AllowSomePages = AllowSomePages;
                NativeWindow owner = new NativeWindow();
                if (_Owner != IntPtr.Zero)
                    owner.AssignHandle(_Owner);
                try
                {
                    if (dialog.ShowDialog(owner) != DialogResult.OK)
                        return false;
                }
                finally
                {
                    if (_Owner != IntPtr.Zero)
                        owner.ReleaseHandle();
                }
            }
            PrinterSettings settings = _Document.PrinterSettings;
            PageRanges = settings.PrintRange == PrintRange.SomePages
                ? new[] { new MELVILIA.Common.WinApi.PRINTPAGERANGE { nFromPage = settings.FromPage, nToPage = settings.ToPage } }
                : null;
            PrintingPagesKind = PrintingPages.AllPages;
            return true;
        }
    }
}
