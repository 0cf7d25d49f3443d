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
        /// <summary>
        /// Only stored in this stub and folds nothing, unlike Infragistics, where setting it
        /// collapses the control the splitter sizes.
        /// </summary>
        public bool Collapsed { get; set; }
        public int RestoreExtent { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public Appearance ButtonAppearance { get; set; } = new Appearance();

        public event SplitterDragCompletedEventHandler SplitterDragCompleted;

        protected override void OnSplitterMoved(SplitterEventArgs sevent)
        {
            base.OnSplitterMoved(sevent);
            Control target = null;
            if (Parent != null)
            {
                int index = Parent.Controls.GetChildIndex(this);
                for (int i = index + 1; i < Parent.Controls.Count && target == null; i++)
                    if (Parent.Controls[i].Dock == Dock) target = Parent.Controls[i];
            }
            SplitterDragCompleted?.Invoke(this, new SplitterDragCompletedEventArgs { TargetControl = target });
        }

        public UIElementButtonStyle ButtonStyle { get; set; }
    }
}
