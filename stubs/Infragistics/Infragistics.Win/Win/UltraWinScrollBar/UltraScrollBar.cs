// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinScrollBar.UltraScrollBar): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>A scroll bar; vertical or horizontal by its orientation.</summary>
    public class UltraScrollBar : Control, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Wraps a docked WinForms VScrollBar or HScrollBar and forwards its events; a new
        /// orientation replaces the bar, copying range and value. Setting Value clamps it instead
        /// of throwing, and MaximumDragValue is Maximum minus LargeChange plus 1, so 0 to 100 with
        /// LargeChange 10 gives 91.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        private ScrollBar bar;

        public UltraScrollBar() : this(Orientation.Vertical) { }

        public UltraScrollBar(Orientation orientation)
        {
            ScrollBarInfo.Orientation = orientation;
            MakeBar(orientation);
            ScrollBarInfo.OrientationChanged += delegate { MakeBar(ScrollBarInfo.Orientation); };
        }

        /// <summary>Puts a vertical or horizontal bar in place, keeping its range and value.</summary>
        private void MakeBar(Orientation orientation)
        {
            ScrollBar old = bar;
            if (old != null && (old is VScrollBar) == (orientation == Orientation.Vertical)) return;
            bar = orientation == Orientation.Vertical ? (ScrollBar)new VScrollBar() : new HScrollBar();
            if (old != null)
            {
                bar.Minimum = old.Minimum;
                bar.Maximum = old.Maximum;
                bar.SmallChange = old.SmallChange;
                bar.LargeChange = old.LargeChange;
                bar.Value = old.Value;
                Controls.Remove(old);
                old.Dispose();
            }
            bar.Dock = DockStyle.Fill;
            bar.ValueChanged += delegate { ValueChanged?.Invoke(this, EventArgs.Empty); };
            bar.Scroll += delegate (object s, ScrollEventArgs e) { Scroll?.Invoke(this, e); };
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
