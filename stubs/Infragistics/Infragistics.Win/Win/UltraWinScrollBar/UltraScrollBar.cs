// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinScrollBar.UltraScrollBar): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>A scroll bar; vertical or horizontal by its orientation.</summary>
    public class UltraScrollBar : Control
    {
        private readonly ScrollBar bar;

        public UltraScrollBar() : this(Orientation.Vertical) { }

        public UltraScrollBar(Orientation orientation)
        {
            bar = orientation == Orientation.Vertical ? (ScrollBar)new VScrollBar() : new HScrollBar();
            bar.Dock = DockStyle.Fill;
            bar.ValueChanged += delegate { ValueChanged?.Invoke(this, EventArgs.Empty); };
            bar.Scroll += delegate(object s, ScrollEventArgs e) { Scroll?.Invoke(this, e); };
            Controls.Add(bar);
        }

        public int Value { get { return bar.Value; } set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int SmallChange { get { return bar.SmallChange; } set { bar.SmallChange = value; } }
        public int LargeChange { get { return bar.LargeChange; } set { bar.LargeChange = value; } }
        public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
        public bool UseAppStyling { get; set; } = true;

        public event EventHandler ValueChanged;
        public event ScrollEventHandler Scroll;

        public ScrollBarInfo ScrollBarInfo { get; } = new ScrollBarInfo();
        public Size NonAutoSize { get; set; }
        public int MaximumDragValue { get { return bar.Maximum - bar.LargeChange + 1; } }
    }
}
