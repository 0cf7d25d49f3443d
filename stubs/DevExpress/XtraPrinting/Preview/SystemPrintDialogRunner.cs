// A stand-in for the DevExpress library (DevExpress.XtraPrinting.Preview): only what the suite calls.
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>Asks for printer settings with the system's print dialog.</summary>
    public class SystemPrintDialogRunner : PrintDialogRunner
    {
        public override DialogResult Run(PrintDocument document, IWin32Window owner)
        {
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
                return dialog.ShowDialog(owner);
        }
    }
}
