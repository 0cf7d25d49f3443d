using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using EvreTix.Adm.UserAcc.Library.Classes;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The user's roles on the user's card (FormEditUser): the names of the roles the user holds (RoleList) and a
    /// drop-down list of all roles to tick; each change goes to RolesBuilder as an action (add or remove one role),
    /// which the card builds for the user when it saves. Unticking every role marks the roles to be cleared.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCRole : UserControl
    {
        private readonly TextBox _Text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button _Button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
        private readonly CheckedListBox _List = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown _DropDown = new ToolStripDropDown { Padding = Padding.Empty };
        private List<string> _RoleList = new List<string>();
        private bool _ReadOnly;

        public UCRole()
        {
            Controls.Add(_Text);
            Controls.Add(_Button);
            _DropDown.Items.Add(new ToolStripControlHost(_List) { Padding = Padding.Empty, AutoSize = false, Size = new Size(260, 160) });
            _DropDown.Closed += (s, e) => ApplyChecks();
            _Button.Click += (s, e) => ShowList();
            RolesBuilder = new AccessedRolesBuilder();
        }

        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set { _ReadOnly = value; _Button.Enabled = !value; }
        }

        public bool VisibleEditButton
        {
            get { return _Button.Visible; }
            set { _Button.Visible = value; }
        }

        /// <summary>Whether the list of the roles is open.</summary>
        public bool Expand { get; set; }

        public bool IsEdit { get; set; }

        /// <summary>Every role has been unticked: the user's roles are cleared on save.</summary>
        public bool IsRolesClearing { get; set; }

        public long UserId { get; set; }

        public string UserLogin { get; set; }

        /// <summary>The queue of the role changes the card builds for the user.</summary>
        public AccessedRolesBuilder RolesBuilder { get; set; }

        /// <summary>The names of the roles the user holds.</summary>
        public List<string> RoleList
        {
            get { return _RoleList; }
            set
            {
                _RoleList = value ?? new List<string>();
                _Text.Text = string.Join(", ", _RoleList);
            }
        }

        private void ShowList()
        {
            if (ReadOnly)
                return;
            _List.Items.Clear();
            ManageRolesDS.RoleCustDataTable roles = ObjHelper.GetManageRolesData.GetAllRoles();
            if (roles != null)
                foreach (ManageRolesDS.RoleCustRow role in roles)
                    _List.Items.Add(new RoleItem(role.code, role.IsnameNull() ? string.Empty : role.name), _RoleList.Contains(role.IsnameNull() ? string.Empty : role.name));
            Expand = true;
            _DropDown.Show(this, new Point(0, Height));
        }

        /// <summary>The ticks' difference from the roles held becomes the builder's actions.</summary>
        private void ApplyChecks()
        {
            Expand = false;
            List<RoleItem> items = _List.Items.Cast<RoleItem>().ToList();
            List<string> checkedNames = new List<string>();
            for (int i = 0; i < items.Count; i++)
            {
                bool isChecked = _List.GetItemChecked(i);
                bool held = _RoleList.Contains(items[i].Name);
                if (isChecked && !held)
                    RolesBuilder.AddAction(ItemAction.AddOneItem, UserId, new[] { items[i].Code });
                else if (!isChecked && held)
                    RolesBuilder.AddAction(ItemAction.RemoveOneItem, UserId, new[] { items[i].Code });
                if (isChecked)
                    checkedNames.Add(items[i].Name);
            }
            if (items.Count == 0)
                return;
            IsRolesClearing = checkedNames.Count == 0;
            if (IsRolesClearing)
                RolesBuilder.Clear();
            RoleList = checkedNames;
        }

        private class RoleItem
        {
            public readonly long Code;
            public readonly string Name;

            public RoleItem(long code, string name)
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
