using System.Drawing;
using Infragistics.Win.Misc;

namespace ZvitClientInterface
{
    /// <summary>
    /// A caption in the colour of its subsystem: the main window and the tabs find it among their
    /// controls and give it the colour of the subsystem shown.
    /// </summary>
    public class ZvitColorLabel : UltraLabel
    {
        public ZvitColorLabel()
        {
            Appearance.BackColor = ZvitColors.BaseColor;
            Appearance.ForeColor = Color.White;
        }
    }
}
