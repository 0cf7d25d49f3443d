using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ZvitClientInterface
{
    /// <summary>
    /// The base form of the client's windows, of the suite's look: scales with the screen's font and stays out of the
    /// task bar, owned by the main window.
    /// </summary>
    public class FormZBase : XtraForm
    {
        public FormZBase()
        {
            AutoScaleMode = AutoScaleMode.Font;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Centres the form on the working area of its own monitor; a form larger than that area keeps to its top-left
        /// corner.
        /// </summary>
        public void ReallyCenterToScreen()
        {
            System.Drawing.Rectangle workingArea = Screen.FromControl(this).WorkingArea;
            Location = new System.Drawing.Point(
                System.Math.Max(workingArea.X, workingArea.X + (workingArea.Width - Width) / 2),
                System.Math.Max(workingArea.Y, workingArea.Y + (workingArea.Height - Height) / 2));
        }

        /// <summary>
        /// Lays the visible buttons of <paramref name="container"/> out again in a row, <paramref name="spacing"/> apart
        /// and from its edge: from the left edge when <paramref name="fromLeft"/>, else from the right, in their order
        /// from left to right; centred in the container's height when <paramref name="centerVertically"/>. Called
        /// after a button is hidden, so that no gap stays where it was.
        /// </summary>
        protected void ChangeButtonLocation(Control container, int spacing, bool fromLeft, bool centerVertically)
        {
            System.Collections.Generic.List<Control> buttons = new System.Collections.Generic.List<Control>();
            foreach (Control control in container.Controls)
            {
                if (control is ButtonBase || control is SimpleButton)
                {
                    if (control.Visible)
                        buttons.Add(control);
                }
            }
            buttons.Sort((a, b) => a.Left.CompareTo(b.Left));
            if (fromLeft)
            {
                int left = spacing;
                foreach (Control button in buttons)
                {
                    button.Left = left;
                    left += button.Width + spacing;
                }
            }
            else
            {
                int right = container.ClientSize.Width - spacing;
                for (int i = buttons.Count - 1; i >= 0; i--)
                {
                    buttons[i].Left = right - buttons[i].Width;
                    right = buttons[i].Left - spacing;
                }
            }
            if (centerVertically)
            {
                foreach (Control button in buttons)
                    button.Top = (container.ClientSize.Height - button.Height) / 2;
            }
        }
    }
}
