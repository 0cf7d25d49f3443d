/*
 * Shows the caller's message and lets the user either replace the role or import it under a new
 * name. OK closes the dialog only when a rename has a usable name. The caller reads the choice
 * through RenameAndImportAgain and NewRoleName.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The question when an imported role's name is taken (UCManageRoles' import): replace the existing role, or import
    /// the role again under a new name (RenameAndImportAgain, NewRoleName), which must not be one of the existing
    /// roles' names.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormImportExistingRole : Form
    {
        private readonly RadioButton _Replace = new RadioButton { Text = "Замінити існуючу роль", Checked = true, AutoSize = true, Location = new Point(16, 60) };
        private readonly RadioButton _Rename = new RadioButton { Text = "Імпортувати під новою назвою:", AutoSize = true, Location = new Point(16, 86) };
        private readonly TextBox _Name = new TextBox { Location = new Point(36, 110), Width = 300 };

        public bool RenameAndImportAgain => _Rename.Checked;

        /// <summary>
        /// Trimmed, so a name made only of spaces counts as empty.
        /// </summary>
        public string NewRoleName => _Name.Text.Trim();

        public FormImportExistingRole(string message, string roleName, List<string> existingRoles)
        {
            Text = "Імпорт ролі";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(360, 180);
            Label text = new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 44) };
            // Starts with the clashing name and stays locked until the rename option is picked.
            _Name.Text = roleName;
            _Name.Enabled = false;
            _Rename.CheckedChanged += (s, e) => _Name.Enabled = _Rename.Checked;
            // The button has no DialogResult, so a click doesn't close the dialog by itself; the
            // handler sets OK only after the check passes.
            Button ok = new Button { Text = "OK", Location = new Point(180, 144) };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(268, 144) };
            ok.Click += (s, e) =>
            {
                // Replace passes straight through. A rename fails on an empty name or on one
                // already in existingRoles, compared exactly, so "Admin" and "admin" differ. An
                // unedited name is the clashing one and fails if it is in the list.
                if (RenameAndImportAgain && (NewRoleName.Length == 0 || existingRoles.Contains(NewRoleName)))
                {
                    ZvitClientInterface.MsgBox.Show("Роль з такою назвою вже існує: вкажіть іншу назву.", Text);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Controls.Add(text);
            Controls.Add(_Replace);
            Controls.Add(_Rename);
            Controls.Add(_Name);
            Controls.Add(ok);
            Controls.Add(cancel);
            // Pressing Enter goes through the same check.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
