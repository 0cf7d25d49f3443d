using Infragistics.Win.Misc;

namespace ZvitClientInterface
{
    /// <summary>
    /// A panel in the colour of its subsystem: the main window gives it the colour of the subsystem
    /// shown.
    /// </summary>
    public class ZvitColorPanel : UltraPanel
    {
        public ZvitColorPanel()
        {
            Appearance.BackColor = ZvitColors.BaseColor;
        }
    }
}
