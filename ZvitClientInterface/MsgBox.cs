using System;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace ZvitClientInterface
{
    /// <summary>
    /// The message box of the client. Once the main window exists, the message is shown on it
    /// (so that it does not take the focus from another thread); before that, as a plain message box
    /// captioned with the program's name.
    /// </summary>
    public class MsgBox
    {
        /// <summary>
        /// Shows the message without an owner and without going through the main window.
        /// </summary>
        public DialogResult SafeShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            return MessageBox.Show(text, Caption(caption), buttons, icon, defButton);
        }

        public static DialogResult Show(string text)
        {
            return Show(text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons)
        {
            return Show(text, null, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxIcon icon)
        {
            return Show(text, null, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, null, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            return Show(text, null, buttons, icon, defButton);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            if (Globals.MainWindow != null)
                return Globals.MainWindow.SafeMsgBox(text, Caption(caption), buttons, icon, defButton);
            return MessageBox.Show(text, Caption(caption), buttons, icon, defButton);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, null, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            // An owner that is already disposed cannot own the box: it is shown without one.
            Control control = owner as Control;
            if (owner == null || (control != null && control.IsDisposed))
                return MessageBox.Show(text, Caption(caption), buttons, icon, defButton);
            return MessageBox.Show(owner, text, Caption(caption), buttons, icon, defButton);
        }

        /// <summary>
        /// Shows the message on the thread of the main form, for calls from background threads.
        /// </summary>
        public static DialogResult SafeMsgBox(string text, string caption, MessageBoxButtons buttons)
        {
            return SafeMsgBox(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult SafeMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return SafeMsgBox(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult SafeMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            Form main = Globals.MainForm;
            if (main != null && !main.IsDisposed && main.InvokeRequired)
                return (DialogResult)main.Invoke(new Func<DialogResult>(() => Show(main, text, caption, buttons, icon, defButton)));
            return Show(text, caption, buttons, icon, defButton);
        }

        private static string Caption(string caption)
        {
            return String.IsNullOrEmpty(caption) ? Globals.PrgName : caption;
        }
    }
}
