using System;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace ezvit
{
    /// <summary>
    /// The client's log-in: the user is chosen from the users the server lists and the password is
    /// checked by the server (IUser.CheckLogin); a wrong pair is refused and the form stays open.
    /// </summary>
    public class FormLogin : Form
    {
        private readonly ComboBox cbLogin = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly TextBox tbPassword = new TextBox { PasswordChar = '*', Width = 220 };

        public FormLogin()
        {
            Text = "Вхід до системи";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 120);

            var lblLogin = new Label { Text = "Користувач", Location = new Point(12, 15), AutoSize = true };
            var lblPassword = new Label { Text = "Пароль", Location = new Point(12, 47), AutoSize = true };
            cbLogin.Location = new Point(105, 12);
            tbPassword.Location = new Point(105, 44);
            var btnOk = new Button { Text = "Увійти", Location = new Point(150, 82), Width = 90 };
            var btnCancel = new Button { Text = "Скасувати", Location = new Point(245, 82), Width = 85, DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { lblLogin, cbLogin, lblPassword, tbPassword, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ActiveControl = tbPassword;

            foreach (UsersDS.UserRow r in Users.GetAllUsers())
                cbLogin.Items.Add(r.NAME);
            if (cbLogin.Items.Count > 0)
                cbLogin.SelectedIndex = 0;
            if (!string.IsNullOrEmpty(Globals.UserLogin))
                cbLogin.SelectedItem = Globals.UserLogin;
        }

        /// <summary>
        /// The server's users; the log-in cannot go on where ifaces.config names no class for them.
        /// </summary>
        private static IUser Users
        {
            get
            {
                IUser users = MELVILIAEnvironment.GetObject<IUser>();
                if (users == null)
                    throw new InvalidOperationException("Вхід неможливий: ifaces.config не називає класу для ZvitInterface.IUser");
                return users;
            }
        }

        /// <summary>
        /// Checks the login and password on the server (the password without leading or trailing
        /// spaces); when they are right, the session's user becomes this one.
        /// </summary>
        public bool TryLogin(string login, string password)
        {
            long userId;
            if (!Users.CheckLogin(login, password.Trim(), out userId))
                return false;

            Globals.UserID = userId;
            Globals.UserLogin = login;
            Globals.UserPwd = password.Trim();
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (TryLogin(cbLogin.Text, tbPassword.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MsgBox.Show("Помилка авторизації. Ви ввели неправильний логін або пароль", MessageBoxButtons.OK, MessageBoxIcon.Error);
            tbPassword.SelectAll();
            tbPassword.Focus();
        }
    }
}
