/*
 * Asks in a fixed dialog what happens to a user being deleted. Deleting is checked at the start,
 * and OK stores the choice as a number in Action.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The question before a user is deleted (UCUserAdmin): Action 1 moves the user to the group of users without a
    /// group (IManageUsersData.MoveUserToNoNameGroup), 0 deletes the user.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormDeleteUserMsgBox : Form
    {
        private readonly RadioButton _Move = new RadioButton { Text = "Перемістити користувача до групи без назви", AutoSize = true, Location = new Point(16, 40) };
        private readonly RadioButton _Delete = new RadioButton { Text = "Видалити користувача", Checked = true, AutoSize = true, Location = new Point(16, 64) };

        /// <summary>
        /// Holds 1 for moving and 0 for deleting. An int defaults to 0, so after Cancel Action
        /// reads as delete, and only DialogResult tells the two apart.
        /// </summary>
        public int Action { get; private set; }

        public FormDeleteUserMsgBox()
        {
            Text = "Видалення користувача";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 130);
            Label question = new Label { Text = "Оберіть дію з користувачем:", AutoSize = true, Location = new Point(12, 12) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(180, 96) };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(268, 96) };
            // Read from the radio buttons at the moment of the click, after which the dialog
            // closes with OK.
            ok.Click += (s, e) => Action = _Move.Checked ? 1 : 0;
            Controls.Add(question);
            Controls.Add(_Move);
            Controls.Add(_Delete);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
