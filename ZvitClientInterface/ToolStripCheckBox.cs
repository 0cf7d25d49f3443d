using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace ZvitClientInterface
{
    /// <summary>
    /// A check box on a tool strip: hosts a check editor whose caption is the item's text.
    /// </summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox()
            : base(new UltraCheckEditor())
        {
        }
    }
}
