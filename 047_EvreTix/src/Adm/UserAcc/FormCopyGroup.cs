/*
 * Asks in a fixed dialog whether a work group is copied alone or with its users. "Group only" is
 * checked at the start, and the answer is stored in CopyGroupsChange when OK is clicked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The choice of what the copy of a work group takes over (UCUserAdmin's copy): the group alone or with its users;
    /// CopyGroupsChange is read after OK.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormCopyGroup : Form
    {
        private readonly RadioButton _Group = new RadioButton { Text = "Копіювати лише групу", Checked = true, AutoSize = true, Location = new Point(16, 12) };
        private readonly RadioButton _GroupUsers = new RadioButton { Text = "Копіювати групу з користувачами", AutoSize = true, Location = new Point(16, 40) };

        /// <summary>
        /// Set only by the OK button; after Cancel it keeps its default value, so it is read only
        /// on DialogResult.OK.
        /// </summary>
        public CopyGroupChange CopyGroupsChange { get; private set; }

        public FormCopyGroup()
        {
            Text = "Копіювання групи";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 110);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(140, 74) };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(228, 74) };
            // Runs on the click before the dialog closes with OK; when the users option isn't
            // checked, the result is Group.
            ok.Click += (s, e) => CopyGroupsChange = _GroupUsers.Checked ? CopyGroupChange.GroupUsers : CopyGroupChange.Group;
            Controls.Add(_Group);
            Controls.Add(_GroupUsers);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
