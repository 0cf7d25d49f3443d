using System.Windows.Forms;

namespace EvreTix.Nakl
{
    /// <summary>
    /// The earlier tab of the register of tax invoices, beside UCDocNaklRstMain5: DocManager looks for either among
    /// the main window's open tabs (the register module is open). The first commit names it only there.
    /// </summary>
    public class UCDocNaklRstMain : UserControl
    {
    }
}
