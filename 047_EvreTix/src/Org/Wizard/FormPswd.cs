using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Org.Wizard
{
    /// <summary>The password of a new user, entered twice; GetPswd gives it, or null when the entry is cancelled.</summary>
    public class FormPswd : Form
    {
        private readonly TextBox _Pswd = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };
        private readonly TextBox _Pswd2 = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };

        private FormPswd()
        {
            Text = "Пароль користувача";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(320, 130);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_Pswd2);
            Controls.Add(new Label { Text = "Підтвердження пароля:", Dock = DockStyle.Top });
            Controls.Add(_Pswd);
            Controls.Add(new Label { Text = "Пароль:", Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK && _Pswd.Text != _Pswd2.Text)
                {
                    MsgBox.Show("Не співпадає пароль!", MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            };
        }

        /// <summary>The password entered (the same twice), or null when the entry is cancelled.</summary>
        public static string GetPswd()
        {
            using (FormPswd form = new FormPswd())
                return form.ShowDialog() == DialogResult.OK ? form._Pswd.Text : null;
        }
    }
}
