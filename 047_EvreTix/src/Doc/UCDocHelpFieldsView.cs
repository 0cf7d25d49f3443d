/*
 * Shows stored binary document data read-only in a TX Text Control inside a tab, with one tab per
 * form code. Run reuses a tab whose FormCode matches, or creates and links a new one, then
 * activates it. The data is loaded in the Load handler. During loading, layout and painting are
 * paused through a nestable lock counter.
 */
using System;
using System.Windows.Forms;
using System.Text;
using MELVILIA.Common;
using MELVILIA.Document;

namespace EvreTix.Doc
{
    public partial class UCDocHelpFieldsView : System.Windows.Forms.UserControl, ITabUserControl
    {
        /// <summary>
        /// Windows message that turns painting off (wParam 0) or back on (wParam 1).
        /// </summary>
        internal const uint WM_SETREDRAW = 0x000B;

        /// <summary>
        /// Nesting depth of SuspendLayoutInternal calls not yet matched by ResumeLayoutInternal.
        /// </summary>
        protected int _LayoutLock;

        /// <summary>
        /// Raw bytes kept until the Load event reads them into the text control.
        /// </summary>
        private byte[] _Data;
        private int _FormCode;
        public int FormCode
        {
            get { return _FormCode; }
        }

        private string _Caption = string.Empty;

        public UCDocHelpFieldsView(byte[] data, string caption, int formcode)
        {
            _Data = data;
            _Caption = caption;
            _FormCode = formcode;

            InitializeComponent();
        }

        public bool CloseQuery()
        {
            return true;
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        public void RefreshView()
        {
            this.textControl.Focus();
        }

        public static void Run(byte[] data, string caption, int formcode)
        {
            ZvitClientInterface.IMainWindow mainWindow = ZvitClientInterface.Client.Globals.MainWindow;

            UCDocHelpFieldsView control = null;
            foreach (System.Windows.Forms.UserControl tab in mainWindow.TabUserControls)
            {
                control = tab as UCDocHelpFieldsView;
                if (control != null)
                {
                    // A view with another form code resets control to null. After the loop it is
                    // then either the match or null, never the last non-matching view.
                    if (control.FormCode == formcode)
                        break;
                    else
                        control = null;
                }
            }
            if (control == null)
            {
                // Data and caption are used only for a new tab; a reused tab keeps its own
                // content.
                control = new UCDocHelpFieldsView(data, caption, formcode);
                mainWindow.LinkControl(control);
            }
            mainWindow.ActivateControl(control);
        }

        private void UCDocHelpFieldsView_Load(object sender, EventArgs e)
        {
            if (_Data != null && this.textControl.Visible)
            {
                try
                {
                    this.SuspendLayoutInternal();

                    // The bytes are read in TX Text Control's internal Unicode format. A failure
                    // is shown in a box titled with the caption, and finally still releases the
                    // lock.
                    this.textControl.Load(_Data, TXTextControl.BinaryStreamType.InternalUnicodeFormat);
                }
                catch (Exception ex)
                {
                    ZvitClientInterface.MsgBox.Show(ex.Message, _Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.ResumeLayoutInternal();
                }

                this.textControl.Parent.Focus();
            }
        }

        protected void SuspendLayoutInternal()
        {
            // Only the outermost call pauses layout and painting. For example, two nested calls
            // move the count 0→1 (pause) then 1→2 (nothing).
            if (_LayoutLock == 0)
            {
                this.SuspendLayout();
                WinApi.SendMessage(this.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }
            _LayoutLock++;
        }

        protected void ResumeLayoutInternal()
        {
            // Painting resumes and the control is refreshed only when the count returns to 0. An
            // unmatched call goes 0→-1, skips the resume, and is reset to 0 so the next suspend
            // still acts.
            _LayoutLock--;
            if (_LayoutLock == 0)
            {
                WinApi.SendMessage(this.Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
                this.ResumeLayout();
                this.Refresh();
            }
            if (_LayoutLock < 0) _LayoutLock = 0;
        }
    }
}
