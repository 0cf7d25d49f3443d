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
    }
}
