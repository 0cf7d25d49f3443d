// A stand-in for the DevExpress library (DevExpress.XtraPrinting.Preview): only what the suite calls.
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Asks the user for printer settings before printing; Instance is the runner in use for the process.</summary>
    public abstract class PrintDialogRunner
    {
        public static PrintDialogRunner Instance { get; set; }

        public abstract DialogResult Run(PrintDocument document, IWin32Window owner);
    }
}
