// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinScrollBar.ScrollBarInfo): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>The state of a scroll bar.</summary>
    public class ScrollBarInfo
    {
        /// <summary>
        /// Stores values; setting Orientation raises OrientationChanged, which UltraScrollBar uses
        /// to swap its bar.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public int Value { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 10;

        public System.Windows.Forms.Orientation Orientation { get { return orientation; } set { orientation = value; OrientationChanged?.Invoke(this, EventArgs.Empty); } }
        private System.Windows.Forms.Orientation orientation = System.Windows.Forms.Orientation.Vertical;
        internal event EventHandler OrientationChanged;
        public bool SetFocusOnClick { get; set; }
        public bool ScrollTipsEnabled { get; set; }
    }
}
