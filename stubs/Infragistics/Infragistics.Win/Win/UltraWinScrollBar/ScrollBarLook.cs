// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinScrollBar.ScrollBarLook): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>How scroll bars look.</summary>
    public class ScrollBarLook
    {
        public ScrollBarDisplayStyle ScrollBarDisplayStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ThumbAppearance { get; set; } = new Appearance();
        public Appearance TrackAppearance { get; set; } = new Appearance();
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public ScrollbarViewStyle ViewStyle { get; set; }

        public int VerticalScrollBarWidth { get; set; }
    }
}
