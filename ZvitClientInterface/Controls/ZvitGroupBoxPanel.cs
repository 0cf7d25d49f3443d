using System.Drawing;
using System.Windows.Forms;

namespace ZvitClientInterface.Controls
{
    /// <summary>
    /// A panel that frames the controls it holds, as a group box does, inside its padding.
    /// </summary>
    public class ZvitGroupBoxPanel : Panel
    {
        public ZvitGroupBoxPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle frame = new Rectangle(Padding.Left / 2, Padding.Top / 2,
                Width - 1 - (Padding.Left + Padding.Right) / 2, Height - 1 - (Padding.Top + Padding.Bottom) / 2);
            using (Pen pen = new Pen(ZvitColors.BaseGray))
                e.Graphics.DrawRectangle(pen, frame);
        }
    }
}
