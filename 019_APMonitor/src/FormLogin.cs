/*
 * Login dialog. The constructor fills the login list with every user's name and preselects the
 * saved login when one matches. When the dialog closes with OK, the credentials are checked; a
 * failure shows an error and keeps the form open, and a success sets the client's user globals and
 * saves the chosen login. The password box has a right-hand button that appears only while text is
 * entered, and the password shows unmasked while the mouse is held on it.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win;
using APMonitor.Properties;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using MELVILIA.Config;
namespace APMonitor
{
    public partial class FormLogin : FormZBase
    {
        private const string SETK_LOGIN = "login";
        public FormLogin()
        {
            InitializeComponent();
            // Called with nulls to hide the reveal button while the password box starts empty.
            utePassword_TextChanged(null, null);

            CenterToScreen();

            foreach (UsersDS.UserRow r in MELVILIAEnvironment.GetObject<IUser>().GetAllUsers())
            {
                uceLogin.Items.Add(r.RCD, r.NAME);
            }

            // Default choice; LoadSettings then replaces it if a saved login equals an item's
            // display text.
            uceLogin.SelectedIndex = 0;
            LoadSettings();
        }

        private void FormLogin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                long userId;
                // The login is matched by the display text and the password is trimmed first.
                if (!MELVILIAEnvironment.GetObject<IUser>().CheckLogin(uceLogin.Text, utePassword.Text.Trim(), out userId))
                {
                    MsgBox.Show("Помилка авторизації. Ви ввели неправильний логін або пароль",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    // Cancelling the close keeps the dialog open so the user can try again.
                    e.Cancel = true;
                    return;
                }

                Client.Globals.UserID = userId;
                Client.Globals.UserLogin = uceLogin.Text;
                // Saved only after a successful check, so the next login preselects this user.
                SaveSettings();
            }
        }

        private void LoadSettings()
        {
            string login;
            if (UserConfig.GetConfig(GetType().FullName).TryGetValue(SETK_LOGIN, out login))
            {
                foreach (ValueListItem item in uceLogin.Items)
                {
                    if (item.DisplayText == login)
                    {
                        uceLogin.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void SaveSettings()
        {
            Dictionary<string, string> setk = new Dictionary<string, string>();
            setk[SETK_LOGIN] = uceLogin.Text;
            UserConfig.SaveConfig(GetType().FullName, setk);
        }

        private void utePassword_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Example: box width 200, button width 23: a press with X above 177 lands on the
            // button.
            if ((utePassword.Width - e.X) < utePassword.ButtonsRight[0].WidthResolved)
                utePassword.PasswordChar = '\0';
        }

        private void utePassword_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            utePassword.PasswordChar = '*';
        }

        private void utePassword_TextChanged(object sender, EventArgs e)
        {
            utePassword.ButtonsRight[0].Visible = utePassword.Text.Length > 0;
        }

        private void FormLogin_Activated(object sender, EventArgs e)
        {
            // Re-applies the mask each time the form is activated.
            utePassword_MouseUp(null, null);
        }
    }
}
