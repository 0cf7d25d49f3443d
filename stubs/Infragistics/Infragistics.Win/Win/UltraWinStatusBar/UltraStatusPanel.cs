// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinStatusBar.UltraStatusPanel): only the members the project calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinStatusBar
{
    /// <summary>A panel of a status bar.</summary>
    public class UltraStatusPanel : KeyedSubObjectBase
    {
        internal ToolStripStatusLabel Label = new ToolStripStatusLabel();
        private PanelSizingMode sizingMode;

        public string Text { get { return Label.Text; } set { Label.Text = value; } }
        public int Width { get { return Label.Width; } set { Label.AutoSize = false; Label.Width = value; } }
        /// <summary>
        /// Only stored in this stub: a Progress panel shows no progress bar, unlike Infragistics,
        /// which draws ProgressBarInfo in it.
        /// </summary>
        public PanelStyle Style { get; set; }
        public bool Visible { get { return Label.Visible; } set { Label.Visible = value; } }
        public Appearance Appearance { get; set; } = new Appearance();
        public ProgressBarInfo ProgressBarInfo { get; } = new ProgressBarInfo();
        public string ToolTipText { get { return Label.ToolTipText; } set { Label.ToolTipText = value; } }

        public PanelSizingMode SizingMode
        {
            get { return sizingMode; }
            set { sizingMode = value; Label.Spring = value == PanelSizingMode.Spring; }
        }

        public int MinWidth { get; set; }
    }
}
