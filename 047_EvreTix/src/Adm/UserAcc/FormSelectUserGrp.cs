/*
 * Lists the given work groups by name and preselects the current one. On OK or a double-click, it
 * copies the selected group's code and name into grpId and grpName.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitData;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The choice of a work group (the users' and the roles' administration: the group a user is moved to, the group a
    /// role's filter takes): lists the groups handed in, the current one (grpId; -1: none) selected; grpId and grpName
    /// are the group chosen.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormSelectUserGrp : Form
    {
        /// <summary>
        /// Starts as the current group, so Cancel, or OK with nothing selected, leaves it
        /// unchanged.
        /// </summary>
        public long grpId;
        /// <summary>
        /// Stays null until a group is chosen.
        /// </summary>
        public string grpName;
        private readonly ListBox _List = new ListBox { Dock = DockStyle.Fill };

        public FormSelectUserGrp(ManageUsersDS.WorkgroupsDataTable groups, long currentGrpId)
        {
            grpId = currentGrpId;
            Text = "Вибір групи";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 300);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_List);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            foreach (ManageUsersDS.WorkgroupsRow row in groups)
            {
                int index = _List.Items.Add(new GroupItem(row.code, row.IsnameNull() ? string.Empty : row.name));
                // With currentGrpId -1, or any code not in the list, nothing is preselected.
                if (row.code == currentGrpId)
                    _List.SelectedIndex = index;
            }
            // A double-click with an item selected chooses it and closes with OK; with no
            // selection it does nothing.
            _List.DoubleClick += (s, e) => { if (_List.SelectedItem != null) { Choose(); DialogResult = DialogResult.OK; } };
            // OK closes with OK even when nothing is selected, and Choose then changes nothing.
            ok.Click += (s, e) => Choose();
        }

        private void Choose()
        {
            GroupItem item = _List.SelectedItem as GroupItem;
            if (item == null)
                return;
            grpId = item.Code;
            grpName = item.Name;
        }

        /// <summary>
        /// Pairs a group's code with its name; ToString gives the name, which is what the list
        /// shows.
        /// </summary>
        private class GroupItem
        {
            public readonly long Code;
            public readonly string Name;

            public GroupItem(long code, string name)
            {
                Code = code;
                Name = name;
            }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
