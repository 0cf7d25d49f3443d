using System.Windows.Forms;

namespace MELVILIA.Designer.Forms
{
    /// <summary>
    /// The base of the print dialogs that ask the printing's own parameters before a document is printed.
    /// </summary>
    public class PrintDialogExt : Form
    {
    }
}
