// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDock.UnpinnedTabArea): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>The strip of tabs of the unpinned panes at a side: a tab's click slides its pane out, or back in.</summary>
    public class UnpinnedTabArea : DockingAreaControlBase
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Owner == null) return;
            foreach (DockableControlPane pane in Owner.ControlPanes)
            {
                if (pane.Pinned || "Docked" + Dock != pane.DockAreaPane.DockedLocation.ToString()) continue;
                string text = pane.TextTab ?? pane.Text;
                var tab = new Button { Name = pane.Key, Dock = DockStyle.Top, Height = TextRenderer.MeasureText(text, Font).Width + 12 };
                tab.Paint += (s, e) => { e.Graphics.TranslateTransform(tab.Width - 4, 6); e.Graphics.RotateTransform(90); e.Graphics.DrawString(text, Font, Brushes.Black, 0, 0); };
                tab.Click += delegate { if (pane.Control.Parent.Visible) pane.Control.Parent.Parent.Hide(); else pane.Flyout(); };
                Controls.Add(tab);
            }
        }
    }
}
