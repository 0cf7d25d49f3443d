// Stand-in for the Infragistics control suite (Infragistics.Win.ToolTip): only the members the project calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A tool tip shown over a control at a point.</summary>
    public class ToolTip : IDisposable
    {
        private readonly Control control;
        private readonly System.Windows.Forms.ToolTip tip = new System.Windows.Forms.ToolTip();

        public ToolTip(Control control)
        {
            this.control = control;
        }

        public string ToolTipText { get; set; }
        public string ToolTipTitle { get; set; }
        public ToolTipImage ToolTipImage { get; set; }
        public ToolTipDisplayStyle DisplayStyle { get; set; }
        public int AutoPopDelay { get; set; } = 5000;
        public int InitialDelay { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public int MaxWidth { get; set; }
        public bool IsVisible { get; private set; }

        public void Show()
        {
            Show(control.PointToClient(Cursor.Position));
        }

        /// <summary>Shows the text near a point of the control.</summary>
        public void Show(Point location)
        {
            tip.IsBalloon = DisplayStyle == ToolTipDisplayStyle.BalloonTip;
            tip.ToolTipTitle = ToolTipTitle ?? string.Empty;
            // Error, Question and Default show no icon in this stub, and Appearance, MaxWidth and
            // InitialDelay are never read, unlike Infragistics, which draws the tip with them.
            tip.ToolTipIcon = ToolTipImage == ToolTipImage.Info ? ToolTipIcon.Info : ToolTipImage == ToolTipImage.Warning ? ToolTipIcon.Warning : ToolTipIcon.None;
            tip.Show(ToolTipText ?? string.Empty, control, location.X, location.Y + 20, AutoPopDelay);
            IsVisible = true;
        }

        public void Hide()
        {
            tip.Hide(control);
            IsVisible = false;
        }

        public void Dispose()
        {
            tip.Dispose();
        }
    }
}
