/*
 * A PictureBox that knows its owning PageControl. It passes command keys to subscribers with that
 * page, and can skip painting while LockUpdate is set.
 */
using System.Windows.Forms;

namespace MELVILIA.DocEngine.OnScreen
{
    /// <summary>
    /// Main picture box
    /// </summary>
    internal class ZPictBox : PictureBox
    {
        PageControl _Page;
        bool _LockUpdate;

        public bool LockUpdate
        {
            get { return _LockUpdate; }
            set { _LockUpdate = value; }
        }

        public delegate bool ProcessCmdKeyDelegate(PageControl page, ref Message msg, Keys keyData);
        public event ProcessCmdKeyDelegate ProcessCmd;

        public ZPictBox(PageControl page)
        {
            _Page = page;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The handler's return value is ignored, so base key processing always follows.
            if (ProcessCmd != null)
                ProcessCmd(_Page, ref msg, keyData);
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // While locked, nothing is painted, not even the image.
            if (_LockUpdate)
                return;
            base.OnPaint(pe);
        }
    }
}
