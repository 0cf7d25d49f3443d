// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A form of the suite's look.</summary>
    public class XtraForm : Form
    {
    }
}
