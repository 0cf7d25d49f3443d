/*
 * Keeps the user's work-group memberships as two sets of group codes: those stored on the server
 * (_Held) and those ticked now (_Checked), with _Groups mapping codes to names for display.
 * Setting UserId reloads both sets from the server's user-group relations. Closing the drop-down
 * copies its ticks into _Checked. Save sends only the difference between the two sets and then
 * treats the ticks as stored. Any reload through UserId discards ticks not yet saved.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The user's work groups on the user's card (FormEditUser): the groups the user belongs to (read when UserId is
    /// set) and a drop-down list of all groups to tick; Save moves the user into the groups ticked and out of the
    /// ones unticked.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCGroup : UserControl
    {
        private readonly TextBox _Text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button _Button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
        private readonly CheckedListBox _List = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown _DropDown = new ToolStripDropDown { Padding = Padding.Empty };
        /// <summary>
        /// Code to name for every work group; it is filled once by ReadGroups and then reused for
        /// the text and the list.
        /// </summary>
        private readonly Dictionary<long, string> _Groups = new Dictionary<long, string>();
        private readonly HashSet<long> _Held = new HashSet<long>();
        /// <summary>
        /// Current ticks; this set starts as a copy of _Held and is what the text box lists.
        /// </summary>
        private readonly HashSet<long> _Checked = new HashSet<long>();
        private long _UserId;
        private bool _ReadOnly;

        public UCGroup()
        {
            Controls.Add(_Text);
            Controls.Add(_Button);
            _DropDown.Items.Add(new ToolStripControlHost(_List) { Padding = Padding.Empty, AutoSize = false, Size = new Size(260, 160) });
            _DropDown.Closed += (s, e) => ApplyChecks();
            _Button.Click += (s, e) => ShowList();
        }

        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set { _ReadOnly = value; _Button.Enabled = !value; }
        }

        /// <summary>Whether the list of the groups is open.</summary>
        public bool Expand { get; set; }

        public string UserLogin { get; set; }

        /// <summary>The user whose groups are shown (0: a new user, in no group).</summary>
        public long UserId
        {
            get { return _UserId; }
            set
            {
                _UserId = value;
                LoadGroups();
            }
        }

        private void LoadGroups()
        {
            _Held.Clear();
            _Checked.Clear();
            // For a user id of 0 or below, both sets stay empty and the groups table is not read
            // until the list is first opened.
            if (_UserId > 0)
            {
                ReadGroups();
                ManageUsersDS.RelGrpUsersDataTable rel = ObjHelper.GetManageUsersData.GetGrpUsers();
                // The relation rows carry group names, not codes, so a membership is matched to
                // codes by name; two groups sharing a name would both be counted, and a row with
                // no name matches none.
                if (rel != null)
                    foreach (ManageUsersDS.RelGrpUsersRow row in rel.Where(r => !r.IsUserIdNull() && r.UserId == _UserId))
                        foreach (KeyValuePair<long, string> group in _Groups.Where(g => !row.IsGroupNameNull() && g.Value == row.GroupName))
                            _Held.Add(group.Key);
            }
            _Checked.UnionWith(_Held);
            ShowText();
        }

        /// <summary>All work groups, read once.</summary>
        private void ReadGroups()
        {
            // The guard tests for content, so an empty result from the server is read again on the
            // next call.
            if (_Groups.Count > 0)
                return;
            ManageUsersDS.WorkgroupsDataTable groups = ObjHelper.GetManageUsersData.GetTableWorkGroups();
            if (groups != null)
                foreach (ManageUsersDS.WorkgroupsRow group in groups)
                    _Groups[group.code] = group.IsnameNull() ? string.Empty : group.name;
        }

        private void ShowText()
        {
            _Text.Text = string.Join(", ", _Checked.Select(code => _Groups[code]));
        }

        private void ShowList()
        {
            if (ReadOnly)
                return;
            ReadGroups();
            // The list is rebuilt on each opening, ticked from _Checked so earlier unsaved ticks
            // survive.
            _List.Items.Clear();
            foreach (KeyValuePair<long, string> group in _Groups)
                _List.Items.Add(new GroupItem(group.Key, group.Value), _Checked.Contains(group.Key));
            Expand = true;
            _DropDown.Show(this, new Point(0, Height));
        }

        private void ApplyChecks()
        {
            // Any closing of the drop-down, not only a confirmed one, replaces the ticks with what
            // the list shows.
            Expand = false;
            _Checked.Clear();
            foreach (GroupItem item in _List.CheckedItems)
                _Checked.Add(item.Code);
            ShowText();
        }

        /// <summary>Moves the user into the groups ticked and out of the groups unticked.</summary>
        public void Save(long userId)
        {
            // For example, held {1, 2} and ticked {2, 3} give added [3] and removed [1]; a new
            // user's empty _Held makes every ticked group an addition.
            long[] added = _Checked.Where(code => !_Held.Contains(code)).ToArray();
            long[] removed = _Held.Where(code => !_Checked.Contains(code)).ToArray();
            // An empty difference makes no server call, so saving with no change does nothing
            // remote.
            if (added.Length > 0)
                ObjHelper.GetManageUsersData.MoveUserToGroups(userId, added);
            if (removed.Length > 0)
                ObjHelper.GetManageUsersData.DeleteUserFromGroups(userId, removed);
            // After saving, the ticks become the stored state, so a second Save without new ticks
            // sends nothing.
            _Held.Clear();
            _Held.UnionWith(_Checked);
        }

        private class GroupItem
        {
            public readonly long Code;
            private readonly string _Name;

            /// <summary>
            /// ToString returns only the name, which is what the CheckedListBox displays; the code
            /// is read back from CheckedItems.
            /// </summary>
            public GroupItem(long code, string name)
            {
                Code = code;
                _Name = name;
            }

            public override string ToString()
            {
                return _Name;
            }
        }
    }
}
