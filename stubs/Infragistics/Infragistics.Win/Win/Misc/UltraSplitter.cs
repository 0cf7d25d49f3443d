// Stand-in for the Infragistics control suite (Infragistics.Win.Misc.UltraSplitter): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    /// <summary>A splitter that can fold the control it sizes.</summary>
    public class UltraSplitter : Splitter
    {
        public CollapseUIType CollapseUIType { get; set; }
        public bool Collapsed { get; set; }
        public int RestoreExtent { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public Appearance ButtonAppearance { get; set; } = new Appearance();

        public event EventHandler<SplitterDragCompletedEventArgs> SplitterDragCompleted;

        protected override void OnSplitterMoved(SplitterEventArgs sevent)
        {
            base.OnSplitterMoved(sevent);
            SplitterDragCompleted?.Invoke(this, new SplitterDragCompletedEventArgs());
        }
    }
}
