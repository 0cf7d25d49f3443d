/*
 * A dialog that can only be opened through GetPswd, because its constructor is private. It asks
 * for a login and asks for the password twice. When the user confirms, the closing handler
 * compares the two password boxes and keeps the dialog open while they differ. GetPswd reads the
 * fields before the dialog is disposed and returns them in a dictionary, or returns an empty
 * dictionary when the user cancels.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Org.Wizard
{
    /// <summary>
    /// The login and the password (entered twice) of a new user; GetPswd gives them as "lgn" and "pswd", or nothing when the
    /// entry is cancelled.
    /// </summary>
    public class FormPswd : Form
    {
        private readonly TextBox _Login = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _Pswd = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };
        private readonly TextBox _Pswd2 = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };

        private FormPswd()
        {
            Text = "Пароль користувача";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(320, 170);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            // The controls are added in reverse because the last control docked to the top is
            // placed highest, so the order on screen runs from the login label down to the
            // confirmation box.
            Controls.Add(_Pswd2);
            Controls.Add(new Label { Text = "Підтвердження пароля:", Dock = DockStyle.Top });
            Controls.Add(_Pswd);
            Controls.Add(new Label { Text = "Пароль:", Dock = DockStyle.Top });
            Controls.Add(_Login);
            Controls.Add(new Label { Text = "Логін:", Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            // Closing is blocked only for an OK result; a cancelled close passes, and the login is
            // never checked.
            FormClosing += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK && _Pswd.Text != _Pswd2.Text)
                {
                    MsgBox.Show("Не співпадає пароль!", MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            };
        }

        /// <summary>The login ("lgn") and the password ("pswd") entered; empty when the entry is cancelled.</summary>
        public static Dictionary<string, string> GetPswd()
        {
            // Starts empty, so a cancel or closing the window leaves no "lgn" or "pswd" keys.
            Dictionary<string, string> entered = new Dictionary<string, string>();
            using (FormPswd form = new FormPswd())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Read inside the using block, before the form and its text boxes are
                    // disposed.
                    entered["lgn"] = form._Login.Text;
                    // Only the first password box is returned; on OK it equals the second.
                    entered["pswd"] = form._Pswd.Text;
                }
            }
            return entered;
        }
    }
}
