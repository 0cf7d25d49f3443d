/*
 * Routes every message box of the client through a few central methods. The shorter Show overloads
 * fill in the missing arguments and pass on either to the five-argument Show, which goes through
 * the main window once one exists, or to the owner-taking Show, which shows the box modal to that
 * owner. The SafeMsgBox overloads move the call onto the main form's thread with a blocking Invoke
 * when they are called from another thread. The last SafeMsgBox builds its own dialog with a check
 * box and writes the check box's state to the user config. All paths take their caption from
 * Caption, so a missing caption becomes the program's name.
 */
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
            // Unlike the static Show, this never goes through the main window, but the caption
            // still falls back to the program's name.
            return MessageBox.Show(text, Caption(caption), buttons, icon, defButton);
        }

        public static DialogResult Show(string text)
        {
            // The shorter overloads fill in OK, no icon, the first default button and a null
            // caption; Caption later turns the null caption into Globals.PrgName.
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
            // Once the main window is set, it shows the box; before that, a plain box without an
            // owner is used.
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
            // Only an owner that is a Control is checked for disposal; any other IWin32Window is
            // passed to MessageBox as it stands.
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
            // Invoke blocks until the user answers, so the background caller still gets the
            // DialogResult; the main form becomes the box's owner. On the UI thread, or with no
            // live main form, the call falls through to the five-argument Show.
            if (main != null && !main.IsDisposed && main.InvokeRequired)
                return (DialogResult)main.Invoke(new Func<DialogResult>(() => Show(main, text, caption, buttons, icon, defButton)));
            return Show(text, caption, buttons, icon, defButton);
        }

        /// <summary>
        /// As SafeMsgBox, with a "don't show again" check box when showDontShow is set: its choice is kept in the
        /// user's config named configKey as DONTSHOWMSG ("true"/"false"), which the caller reads before it asks.
        /// </summary>
        public static DialogResult SafeMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton, IWin32Window owner, bool showDontShow, string configKey)
        {
            Form main = Globals.MainForm;
            // The call re-enters this same overload on the UI thread, where InvokeRequired is
            // false, so it goes on to the code below.
            if (main != null && !main.IsDisposed && main.InvokeRequired)
                return (DialogResult)main.Invoke(new Func<DialogResult>(() => SafeMsgBox(text, caption, buttons, icon, defButton, owner, showDontShow, configKey)));
            // Without the check box or without a config key to write to, a plain box is shown; the
            // owner falls back to the main form, and a null owner leads to an ownerless box.
            if (!showDontShow || String.IsNullOrEmpty(configKey))
                return Show(owner ?? main, text, caption, buttons, icon, defButton);

            using (Form f = new Form())
            {
                f.Text = Caption(caption);
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.MinimizeBox = f.MaximizeBox = false;
                f.ShowInTaskbar = false;
                // The height of 10 is only a start; the real height is set once the label has
                // sized itself to its wrapped text.
                f.ClientSize = new System.Drawing.Size(480, 10);
                // A MaximumSize height of 0 leaves the height open, so AutoSize wraps the text at
                // 456 pixels and grows the label downward.
                Label label = new Label { Text = text, Left = 12, Top = 12, Width = 456, MaximumSize = new System.Drawing.Size(456, 0), AutoSize = true };
                f.Controls.Add(label);
                CheckBox dontShow = new CheckBox { Text = "Більше не показувати це повідомлення", Left = 12, Top = label.Bottom + 12, Width = 300 };
                f.Controls.Add(dontShow);
                int right = 468;
                Button defaultButton = null;
                // Any button set not listed here, OK included, gives a single OK button.
                DialogResult[] results = buttons == MessageBoxButtons.OKCancel ? new[] { DialogResult.OK, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No }
                    : buttons == MessageBoxButtons.YesNoCancel ? new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.RetryCancel ? new[] { DialogResult.Retry, DialogResult.Cancel }
                    : buttons == MessageBoxButtons.AbortRetryIgnore ? new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore }
                    : new[] { DialogResult.OK };
                // Buttons are placed from right to left, starting at x = 468, each 80 wide with a
                // gap of 8. For YesNoCancel, Cancel spans 388–468, No spans 300–380 and Yes spans
                // 212–292.
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    Button b = new Button { Text = results[i].ToString(), DialogResult = results[i], Width = 80, Top = dontShow.Bottom + 12 };
                    b.Left = right - b.Width;
                    right = b.Left - 8;
                    f.Controls.Add(b);
                    // Button1, Button2 and Button3 are 0, 0x100 and 0x200, so the division gives
                    // the index 0, 1 or 2. When the index is past the last button, no button
                    // becomes the default and AcceptButton stays null.
                    if (i == (int)defButton / 0x100)
                        defaultButton = b;
                    // The loop runs backwards, so with YesNoCancel the No button is assigned after
                    // Cancel and ends up as the CancelButton.
                    if (results[i] == DialogResult.Cancel || results[i] == DialogResult.No)
                        f.CancelButton = b;
                }
                f.AcceptButton = defaultButton;
                // The buttons sit 12 pixels below the check box, and the extra 50 leaves room for
                // their height and a bottom margin.
                f.ClientSize = new System.Drawing.Size(480, dontShow.Bottom + 50);
                // CenterParent only centres on the owner when one is given.
                DialogResult result = owner != null ? f.ShowDialog(owner) : f.ShowDialog();
                // The check box's state is saved whatever the answer, Cancel included, and
                // replaces any value stored earlier under the key.
                UserConfig.SetConfigValue(configKey, "DONTSHOWMSG", dontShow.Checked ? "true" : "false");
                return result;
            }
        }

        private static string Caption(string caption)
        {
            // An empty caption is treated the same as a null one.
            return String.IsNullOrEmpty(caption) ? Globals.PrgName : caption;
        }
    }
}
