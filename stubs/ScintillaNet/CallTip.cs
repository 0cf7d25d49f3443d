// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System.Drawing;

namespace ScintillaNet
{
    public class CallTip
    {
        public Color BackColor { get; set; } = SystemColors.Info;
    }
}
