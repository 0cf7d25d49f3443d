/*
 * Asks in a fixed dialog whether a new user is typed in by hand or taken from the directory;
 * manual entry is checked at the start.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The choice of how a user is added when the system signs in through Active Directory (UCAdminUsers): typed in by
    /// hand or taken from the directory (AddFromActiveDirectory).
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormSelectAddUserType : Form
    {
        private readonly RadioButton _Manual = new RadioButton { Text = "Ввести дані користувача вручну", Checked = true, AutoSize = true, Location = new Point(16, 12) };
        private readonly RadioButton _Directory = new RadioButton { Text = "Додати користувачів з Active Directory", AutoSize = true, Location = new Point(16, 40) };

        /// <summary>
        /// Read live from the radio button, so it means something only after the dialog closed with
        /// OK.
        /// </summary>
        public bool AddFromActiveDirectory => _Directory.Checked;

        public FormSelectAddUserType()
        {
            Text = "Додавання користувача";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(340, 110);
            // Both buttons close the dialog through their DialogResult, so no click handler is
            // needed.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(160, 74) };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(248, 74) };
            Controls.Add(_Manual);
            Controls.Add(_Directory);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
