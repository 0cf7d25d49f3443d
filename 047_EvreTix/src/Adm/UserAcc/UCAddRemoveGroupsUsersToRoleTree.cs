/*
 * A WinForms user control that edits which work groups and users belong to the role given by
 * RoleId, using two trees. The left tree lists every group that has users, and the right tree
 * lists what the role holds. The four buttons move one group or user, or everything, into or out
 * of the right tree. Each move records an action in Builder and raises ModifiedData with true when
 * a handler is attached. Both trees use the same node shape: group nodes are keyed by group code,
 * user nodes are keyed "group:user", and every node carries a NodeInfo tag that the move, remove
 * and filter code read. Load fills both trees from the data layer, so RoleId must be set before
 * the control loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;

using ZvitData;
using ZvitInterface;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The left tree (utreeAll) is only read from, and the right tree (utreeInRole) is the one the
    /// buttons change. Builder collects the changes and does not apply them itself.
    /// </summary>
    public class UCAddRemoveGroupsUsersToRoleTree : UserControl
    {
        /// <summary>
        /// Kind of tree node, stored in NodeInfo; AddOneItem and RemoveOneItem switch on it, and
        /// Unknown falls through both switches without doing anything.
        /// </summary>
        public enum TreeType
        {
            Group,
            User,
            Unknown
        }

        /// <summary>
        /// The numeric values must match the DataValue of the filter combo items (-1, 1, 2). The
        /// Filter*Action methods parse the item's DataValue text back into this enum, so "-1"
        /// becomes All.
        /// </summary>
        public enum FilterType
        {
            All = -1,
            Groups = 1,
            Users = 2,
            Unknown = 0
        }

        /// <summary>
        /// Tag object attached to every tree node. Lookups compare its GroupId and UserId rather
        /// than the node key. Group nodes keep the default UserId of -1.
        /// </summary>
        private class NodeInfo
        {
            private TreeType _treeType;
            private long _groupId;
            private long _userId;

            public NodeInfo(TreeType tt, long groupId, long userId = -1)
            {
                TreeType = tt;
                GroupId = groupId;
                UserId = userId;
            }

            public TreeType TreeType
            {
                get { return _treeType; }
                private set { _treeType = value; }
            }

            public long GroupId
            {
                get { return _groupId; }
                private set { _groupId = value; }
            }

            public long UserId
            {
                get { return _userId; }
                private set { _userId = value; }
            }

            /// <summary>
            /// A UserId of -1 marks a group node, giving for example "Group:5"; a user node gives
            /// "User:5:12".
            /// </summary>
            public override string ToString()
            {
                if (_userId != -1)
                    return String.Format("{0}:{1}:{2}", TreeType, GroupId, UserId);

                return String.Format("{0}:{1}", TreeType, GroupId);
            }
        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private UltraLabel lblRoleName;
        private UltraTextEditor tbRoleName;
        private UltraLabel lblLeftInfo;
        private UltraLabel lblRightInfo;
        private Panel panel2;
        private UltraButton btnRemoveAllItems;
        private UltraButton btnAddAllItems;
        private UltraButton btnRemoveOneItem;
        private UltraButton btnAddOneItem;
        private Panel panel3;
        private UltraTree utreeAll;
        private Panel panel5;
        private UltraTextEditor eFilterAllField;
        private UltraComboEditor eFilterAllGetDown;
        private Panel panel4;
        private UltraTree utreeInRole;
        private Panel panel6;
        private UltraTextEditor eFilterInRoleField;
        private UltraComboEditor eFilterInRoleGetDown;

        /// <summary>
        /// Backing field for the public ModifiedData event; only code inside the class can test it
        /// for null or raise it.
        /// </summary>
        private event ModifiedData ModifiedDataEvent;

        [Category("Добавление/Удаление групп пользователей в роль")]
        [DisplayName("Изменение данных в элементе управления")]
        public event ModifiedData ModifiedData
        {
            add { ModifiedDataEvent += value; }
            remove { ModifiedDataEvent -= value; }
        }

        /// <summary>
        /// Called before every raise of ModifiedDataEvent, so the event only fires when at least
        /// one handler is attached.
        /// </summary>
        public bool IsModifiedDataNull()
        {
            return ModifiedDataEvent == null;
        }

        /// <summary>
        /// Accumulates add and remove actions for RoleId. Replacing it through the Builder setter
        /// discards any actions recorded so far.
        /// </summary>
        private GroupsUsersToRoleBuilder _groupsUsersToRoleBuilder = new GroupsUsersToRoleBuilder();

        [Category("Добавление/Удаление групп пользователей в роль")]
        [DisplayName("Сборщик информации")]
        public GroupsUsersToRoleBuilder Builder
        {
            get { return _groupsUsersToRoleBuilder; }
            set { _groupsUsersToRoleBuilder = value; }
        }

        private long _roleId;

        [Category("Добавление/Удаление групп пользователей в роль")]
        [DisplayName("Идентификатор роли")]
        public long RoleId
        {
            get { return _roleId; }
            // Setting the id also looks up the role name and writes it into the read-only text
            // box. The id is cast to int for that lookup. The trees are not refreshed here; they
            // are filled only when the control loads.
            set 
            {
                _roleId = value;
                tbRoleName.Text = ObjHelper.GetManageRolesData.GetRoleNameByRoleId((int)_roleId);
            }
        }

        [Category("Добавление/Удаление групп пользователей в роль")]
        [DisplayName("Название роли")]
        public string RoleName
        {
            // Reads and writes the text box directly, so a later RoleId assignment overwrites any
            // name set here.
            get { return tbRoleName.Text; }
            set { tbRoleName.Text = value; }
        }

        [Category("Добавление/Удаление групп пользователей в роль")]
        [DisplayName("Новая роль")]
        public bool IsNewRole { get; set; }

        [Category("Добавление/Удаление групп пользователей в роль")]
        [DisplayName("Копия")]
        public bool IsCopy { get; set; }

        public UCAddRemoveGroupsUsersToRoleTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the left tree. Groups with code 0 or -1 are skipped, and so are groups with no
        /// rows in the relation table. If either data call returns null, the method returns before
        /// Clear and the tree keeps its old nodes. Users with a null name get empty text.
        /// </summary>
        private void RefreshAllData()
        {
            var wgt = ObjHelper.GetManageUsersData.GetWorkGroups();
            if (wgt == null)
                return;

            var rgut = ObjHelper.GetManageUsersData.GetGrpUsers();
            if (rgut == null)
                return;

            utreeAll.Nodes.Clear();
            utreeAll.BeginUpdate();
            foreach (ManageUsersDS.WorkgroupsRow wgrow in wgt)
            {
                if (wgrow.code == 0 || wgrow.code == -1)
                    continue;

                // DataTable.Select filter on the relation table. For code 5 the filter is
                // "GroupId=5", which returns that group's user rows.
                var arr = rgut.Select(String.Format("GroupId={0}", wgrow.code));
                if (arr.Length == 0)
                    continue;

                var ugn = new UltraTreeNode { Text = wgrow.name };
                ugn.Key = wgrow.code.ToString();
                ugn.Tag = new NodeInfo(TreeType.Group, wgrow.code);

                foreach (DataRow drow in arr)
                {
                    var urrow = drow as ManageUsersDS.RelGrpUsersRow;
                    if (urrow == null)
                        continue;

                    ugn.Nodes.Add(new UltraTreeNode
                    {
                        Key = String.Format("{0}:{1}", urrow.GroupId, urrow.UserId),
                        Text = urrow.IsUserNameNull() ? string.Empty : urrow.UserName,
                        Tag = new NodeInfo(TreeType.User, wgrow.code, urrow.UserId)
                    });
                }
                utreeAll.Nodes.Add(ugn);
            }
            utreeAll.EndUpdate();
        }

        /// <summary>
        /// Builds the right tree from the relation rows for RoleId. Each group appears on many
        /// rows, so a group node is built only for the first row of its group. That first row also
        /// supplies the group name. Every later row of the same group is skipped by the key check
        /// below.
        /// </summary>
        private void RefreshInRole()
        {
            var rgut = ObjHelper.GetManageUsersData.GetGrpUsers(RoleId);
            if (rgut == null)
                return;

            utreeInRole.Nodes.Clear();
            utreeInRole.BeginUpdate();
            foreach (ManageUsersDS.RelGrpUsersRow rgrow in rgut)
            {
                if (rgrow.GroupId == 0 || rgrow.GroupId == -1)
                    continue;

                // Selects from the role's own table, so only users already in the role appear
                // under the group.
                var arr = rgut.Select(String.Format("GroupId={0}", rgrow.GroupId));
                if (arr.Length == 0)
                    continue;

                bool isGroupAdd = false;
                foreach (var node in utreeInRole.Nodes)
                {
                    if (node.Key == rgrow.GroupId.ToString())
                    {
                        isGroupAdd = true;
                        break;
                    }
                }

                if (isGroupAdd)
                    continue;

                var ugn = new UltraTreeNode { Text = rgrow.IsGroupNameNull() ? string.Empty : rgrow.GroupName };
                ugn.Key = rgrow.GroupId.ToString();
                ugn.Tag = new NodeInfo(TreeType.Group, rgrow.GroupId);

                foreach (DataRow drow in arr)
                {
                    var urrow = drow as ManageUsersDS.RelGrpUsersRow;
                    if (urrow == null)
                        continue;

                    ugn.Nodes.Add(new UltraTreeNode
                    {
                        Key = String.Format("{0}:{1}", rgrow.GroupId, urrow.UserId),
                        Text = urrow.IsUserNameNull() ? string.Empty : urrow.UserName,
                        Tag = new NodeInfo(TreeType.User, rgrow.GroupId, urrow.UserId)
                    });
                }
                utreeInRole.Nodes.Add(ugn);
            }
            utreeInRole.EndUpdate(); 
        }

        /// <summary>
        /// The DesignMode guard stops the designer from calling the data layer. Setting index 0
        /// selects the All filter item and fires the ValueChanged handlers before any tree is
        /// filled.
        /// </summary>
        private void UcAddRemoveGroupsUsersToRoleTreeLoad(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            eFilterAllGetDown.SelectedIndex = 0;
            eFilterInRoleGetDown.SelectedIndex = 0;

            RefreshAllData();
            RefreshInRole();
        }

        /// <summary>
        /// Copies a whole group into t with all of the group's users from the full relation table,
        /// not only the ones visible on the left. If t already has a node with this group key,
        /// nothing is added and no action is recorded, even when that node holds only some of the
        /// users.
        /// </summary>
        private void AddGroup(UltraTree t, NodeInfo ni)
        {
            if (t == null || ni == null)
                return;

            bool isGroupExists = false;
            foreach (var node in t.Nodes)
            {
                if (node.Key == ni.GroupId.ToString())
                {
                    isGroupExists = true;
                    break;
                }
            }

            if (isGroupExists)
                return;

            var wgt = ObjHelper.GetManageUsersData.GetWorkGroups();
            if (wgt == null)
                return;

            var rgut = ObjHelper.GetManageUsersData.GetGrpUsers();
            if (rgut == null)
                return;

            var arr = rgut.Select(String.Format("GroupId={0}", ni.GroupId));
            if (arr.Length == 0)
                return;

            // The group name comes from the work groups table; the method stops quietly if no row
            // has this code.
            var rows = wgt.Select(String.Format("code={0}", ni.GroupId));
            if (rows.Length==0)
                return;

            var wgrow = rows[0] as ManageUsersDS.WorkgroupsRow;
            if (wgrow == null)
                return;

            t.BeginUpdate();
            var ugn = new UltraTreeNode { Text = wgrow.IsnameNull() ? string.Empty : wgrow.name };
            ugn.Key = ni.GroupId.ToString();
            ugn.Tag = new NodeInfo(TreeType.Group, ni.GroupId);

            foreach (DataRow drow in arr)
            {
                var urrow = drow as ManageUsersDS.RelGrpUsersRow;
                if (urrow == null)
                    continue;

                ugn.Nodes.Add(new UltraTreeNode
                {
                    Key = String.Format("{0}:{1}", urrow.GroupId, urrow.UserId),
                    Text = urrow.IsUserNameNull() ? string.Empty : urrow.UserName,
                    Tag = new NodeInfo(TreeType.User, urrow.GroupId, urrow.UserId)
                });
            }
            t.Nodes.Add(ugn);

            // Records the group-level add with an empty user list; the group's users are not
            // listed in the action.
            _groupsUsersToRoleBuilder.AddAction(ItemActionEx.AddGrpItem, RoleId, new List<long>() { ni.GroupId }, new List<long>());

            t.EndUpdate();
        }

        /// <summary>
        /// Copies one user from source s into destination d. The first pass over d finds the group
        /// node (gn) and checks whether the user is already under it; if so, the method does
        /// nothing. The second pass finds the same user in s and builds two candidate nodes: gni, a
        /// copy of the group holding just this user, and uni, the bare user node. The candidates
        /// are built only after the user's row is found in the relation table.
        /// </summary>
        private void AddUser(UltraTree s, UltraTree d, NodeInfo ni)
        {
            if (s == null || ni == null)
                return;

            bool isUserExists = false;
            bool isGroupExists = false;
            UltraTreeNode gn = null;
            // Null-checks cover s and ni only; d is dereferenced here without one.
            d.BeginUpdate();
            foreach (UltraTreeNode node in d.Nodes)
            {
                if (node.Key == ni.GroupId.ToString())
                {
                    isGroupExists = true;
                    gn = node;
                    foreach (var childNode in node.Nodes)
                    {
                        if (((NodeInfo)childNode.Tag).UserId == ni.UserId)
                        {
                            isUserExists = true;
                            break;
                        }
                    }
                }
            }
            d.EndUpdate();

            if (isUserExists)
                return;

            s.BeginUpdate();
            UltraTreeNode gni = null;
            UltraTreeNode uni = null;
            foreach (UltraTreeNode node in s.Nodes)
            {
                if (node.Key == ni.GroupId.ToString())
                {
                    foreach (var child in node.Nodes)
                    {
                        if (((NodeInfo)child.Tag).UserId == ni.UserId)
                        {
                            // Every early return inside this search calls EndUpdate first so that
                            // s is not left in update mode.
                            var rgut = ObjHelper.GetManageUsersData.GetGrpUsers();
                            if (rgut == null)
                            {
                                s.EndUpdate();
                                return;
                            }

                            var arr = rgut.Select(String.Format("GroupId={0} AND UserId={1}", ni.GroupId, ni.UserId));
                            if (arr.Length == 0)
                            {
                                s.EndUpdate();
                                return;
                            }

                            var urrow = arr[0] as ManageUsersDS.RelGrpUsersRow;
                            if (urrow != null)
                            {
                                // The copy shares the source group node's NodeInfo instance rather
                                // than creating a new one.
                                gni = new UltraTreeNode(node.Key, node.Text) { Tag = node.Tag };
                                gni.Nodes.Add(new UltraTreeNode()
                                {
                                    Key = String.Format("{0}:{1}", ni.GroupId, ni.UserId),
                                    Text = urrow.IsUserNameNull() ? string.Empty : urrow.UserName,
                                    Tag = new NodeInfo(TreeType.User, ni.GroupId, ni.UserId)
                                });

                                uni = new UltraTreeNode()
                                {                                    
                                    Key = String.Format("{0}:{1}", ni.GroupId, ni.UserId),
                                    Text = urrow.IsUserNameNull() ? string.Empty : urrow.UserName,
                                    Tag = new NodeInfo(TreeType.User, ni.GroupId, ni.UserId)
                                };
                                
                                // The add is recorded only when a matching relation row was found.
                                // The break leaves only the child loop, so other group nodes in s
                                // are still scanned.
                                _groupsUsersToRoleBuilder.AddAction(ItemActionEx.AddUserItem, RoleId, 
                                    new List<long>() { ni.GroupId }, new List<long>() { ni.UserId });
                                break;
                            }
                        }
                    }
                }
            }
            s.EndUpdate();

            // If d had no node for this group, the one-user group copy is added. Otherwise the
            // bare user node goes under the existing group node gn.
            if (gni != null && !isGroupExists)
            {
                d.Nodes.Add(gni);
                return;
            }

            if (gn != null && uni != null)
                gn.Nodes.Add(uni);
        }

        /// <summary>
        /// Removes the first top-level node whose NodeInfo GroupId matches, together with all its
        /// users, and records a group removal. The loop ends right after Remove, so the collection
        /// is not iterated after it changes.
        /// </summary>
        private void RemoveGroup(UltraTree t, NodeInfo ni)
        {
            if (t == null || ni == null)
                return;

            t.BeginUpdate();
            foreach (var node in t.Nodes)
            {
                if (((NodeInfo)node.Tag).GroupId == ni.GroupId)
                {
                    node.Remove();
                    _groupsUsersToRoleBuilder.AddAction(ItemActionEx.RemoveGrpItem, RoleId, new List<long>() { ni.GroupId }, new List<long>());
                    break;
                }
            }
            t.EndUpdate();
        }

        /// <summary>
        /// Removes the matching user under the matching group and records a user removal with the
        /// group and user ids. An empty group node stays in the tree after its last user is
        /// removed.
        /// </summary>
        private void RemoveUser(UltraTree t, NodeInfo ni)
        {
            if (t == null || ni == null)
                return;

            t.BeginUpdate();
            foreach (UltraTreeNode node in t.Nodes)
            {
                if (((NodeInfo)node.Tag).GroupId == ni.GroupId)
                {
                    foreach (var child in node.Nodes)
                    {
                        if (((NodeInfo)child.Tag).UserId == ni.UserId)
                        {
                            child.Remove();
                            _groupsUsersToRoleBuilder.AddAction(ItemActionEx.RemoveUserItem, RoleId, new List<long>() { ni.GroupId }, new List<long>() { ni.UserId });
                            break;
                        }
                    }
                }
            }
            t.EndUpdate();
        }

        /// <summary>
        /// Acts on the left tree's active node. ModifiedData is raised with true whenever an active
        /// node exists, even when AddGroup or AddUser added nothing because the item was already
        /// present.
        /// </summary>
        private void AddOneItem()
        {
            if (utreeAll.ActiveNode == null)
                return;

            switch (((NodeInfo)utreeAll.ActiveNode.Tag).TreeType)
            {
                case TreeType.Group:
                    AddGroup(utreeInRole, (NodeInfo)utreeAll.ActiveNode.Tag);
                    break;
                case TreeType.User:
                    AddUser(utreeAll, utreeInRole, (NodeInfo)utreeAll.ActiveNode.Tag);
                    break;
            }

            if (!IsModifiedDataNull())
                ModifiedDataEvent(true);
        }

        /// <summary>
        /// Mirror of AddOneItem for the right tree's active node. It also raises ModifiedData
        /// whether or not anything was removed.
        /// </summary>
        private void RemoveOneItem()
        {
            if (utreeInRole.ActiveNode == null)
                return;

            switch (((NodeInfo)utreeInRole.ActiveNode.Tag).TreeType)
            {
                case TreeType.Group:
                    RemoveGroup(utreeInRole, (NodeInfo)utreeInRole.ActiveNode.Tag);
                    break;
                case TreeType.User:
                    RemoveUser(utreeInRole, (NodeInfo)utreeInRole.ActiveNode.Tag);
                    break;
            }

            if (!IsModifiedDataNull())
                ModifiedDataEvent(true);
        }

        /// <summary>
        /// Replaces the right tree with every group that has users, following the same rules as
        /// RefreshAllData. It records one AddAllItems action instead of one action per item. If
        /// either data call returns null, the method returns before anything changes, and no event
        /// is raised.
        /// </summary>
        private void AddAllItems()
        {
            var wgt = ObjHelper.GetManageUsersData.GetWorkGroups();
            if (wgt == null)
                return;

            var rgut = ObjHelper.GetManageUsersData.GetGrpUsers();
            if (rgut == null)
                return;

            utreeInRole.Nodes.Clear();
            utreeInRole.BeginUpdate();
            // Parallel lists in which index i pairs a group with a user. For group 5 with users 12
            // and 13 the lists are [5,5] and [12,13].
            List<long> leftId = new List<long>();
            List<long> rightId = new List<long>();
            foreach (ManageUsersDS.WorkgroupsRow wgrow in wgt)
            {
                if (wgrow.code == 0 || wgrow.code == -1)
                    continue;

                var arr = rgut.Select(String.Format("GroupId={0}", wgrow.code));
                if (arr.Length == 0)
                    continue;

                var ugn = new UltraTreeNode { Text = wgrow.name };
                ugn.Key = wgrow.code.ToString();
                ugn.Tag = new NodeInfo(TreeType.Group, wgrow.code);

                foreach (DataRow drow in arr)
                {
                    var urrow = drow as ManageUsersDS.RelGrpUsersRow;
                    if (urrow == null)
                        continue;

                    ugn.Nodes.Add(new UltraTreeNode
                    {
                        Key = String.Format("{0}:{1}", urrow.GroupId, urrow.UserId),
                        Text = urrow.IsUserNameNull() ? string.Empty : urrow.UserName,
                        Tag = new NodeInfo(TreeType.User, wgrow.code, urrow.UserId)
                    });

                    leftId.Add(urrow.GroupId);
                    rightId.Add(urrow.UserId);
                }
                utreeInRole.Nodes.Add(ugn);
            }

            _groupsUsersToRoleBuilder.AddAction(ItemActionEx.AddAllItems, RoleId, leftId, rightId);

            utreeInRole.EndUpdate();

            if (!IsModifiedDataNull())
                ModifiedDataEvent(true);
        }

        /// <summary>
        /// Clears the right tree, records a single RemoveAllItems action with empty id lists, and
        /// raises ModifiedData.
        /// </summary>
        private void RemoveAllItems()
        {
            utreeInRole.Nodes.Clear();
            _groupsUsersToRoleBuilder.AddAction(ItemActionEx.RemoveAllItems, RoleId, 
                new List<long>(), new List<long>());

            if (!IsModifiedDataNull())
                ModifiedDataEvent(true);
        }

        private void BtnAddOneItemClick(object sender, EventArgs e)
        {
            AddOneItem();
        }

        private void BtnRemoveOneItemClick(object sender, EventArgs e)
        {
            RemoveOneItem();
        }

        private void BtnAddAllItemsClick(object sender, EventArgs e)
        {
            AddAllItems();
        }

        private void BtnRemoveAllItemsClick(object sender, EventArgs e)
        {
            RemoveAllItems();
        }

        /// <summary>
        /// Hides nodes whose text lacks value. The match is string.Contains, which is
        /// case-sensitive and ordinal. Nodes are only ever hidden here, so callers reset visibility
        /// first. An empty value or the Unknown filter leaves the tree as it is.
        /// </summary>
        private static void SearchInTree(UltraTree t, string value, FilterType ft)
        {
            if (ft == FilterType.Unknown
                || t == null || string.IsNullOrEmpty(value))
                return;

            switch (ft)
            {
                // A group stays visible if its own text matches or any child matches. For value
                // "Iv", group "Sales" with users "Ivan" and "Olga" stays visible and shows only
                // "Ivan".
                case FilterType.All:
                    foreach (var node in t.Nodes)
                    {
                        bool isChildVisible = false;
                        if (node.HasNodes)
                            foreach (UltraTreeNode childNode in node.Nodes)
                            {
                                childNode.Visible = childNode.Text.Contains(value);
                                isChildVisible |= childNode.Text.Contains(value);
                            }
                        node.Visible = isChildVisible || node.Text.Contains(value);
                    }
                    break;
                // Only group nodes are tested here; their children keep their current visibility
                // and are hidden only along with a hidden parent.
                case FilterType.Groups:
                    foreach (var node in t.Nodes)
                        node.Visible = node.Text.Contains(value);
                    break;
                // Group nodes are left visible even when none of their users match.
                case FilterType.Users:
                    foreach (var node in t.Nodes)
                    {
                        if (node.HasNodes)
                            foreach (UltraTreeNode childNode in node.Nodes)
                                childNode.Visible = childNode.Text.Contains(value);
                    }
                    break;
            }
         }

        /// <summary>
        /// Walks only two levels, groups and their users, which is the full depth the trees are
        /// built with.
        /// </summary>
        private static void SetVisibleAllNodesInTree(UltraTree t)
        {
            if (t == null)
                return;

            foreach (var node in t.Nodes)
            {
                node.Visible = true;
                if (node.HasNodes)
                    foreach (UltraTreeNode childNode in node.Nodes)
                        childNode.Visible = true;
            }
        }

        /// <summary>
        /// Visibility is reset before each search so that nodes hidden by an earlier, narrower
        /// filter reappear. Empty text just shows everything. A negative SelectedIndex, or an item
        /// that parses to Unknown, leaves the tree untouched.
        /// </summary>
        private void FilterAllAction()
        {
            if (eFilterAllGetDown.SelectedIndex < 0)
                return;

            var ft = (FilterType)Enum.Parse(typeof(FilterType),
                eFilterAllGetDown.Items[eFilterAllGetDown.SelectedIndex].DataValue.ToString());

            if (ft == FilterType.Unknown)
                return;

            if (string.IsNullOrEmpty(eFilterAllField.Text))
            {
                SetVisibleAllNodesInTree(utreeAll);
                return;
            }

            SetVisibleAllNodesInTree(utreeAll);
            SearchInTree(utreeAll, eFilterAllField.Text, ft);
        }

        /// <summary>
        /// Same logic as FilterAllAction, applied to the right tree and its filter bar.
        /// </summary>
        private void FilterInRoleAction()
        {
            if (eFilterInRoleGetDown.SelectedIndex < 0)
                return;

            var ft = (FilterType)Enum.Parse(typeof(FilterType),
                eFilterInRoleGetDown.Items[eFilterInRoleGetDown.SelectedIndex].DataValue.ToString());

            if (ft == FilterType.Unknown)
                return;

            if (string.IsNullOrEmpty(eFilterInRoleField.Text))
            {
                SetVisibleAllNodesInTree(utreeInRole);
                return;
            }

            SetVisibleAllNodesInTree(utreeInRole);
            SearchInTree(utreeInRole, eFilterInRoleField.Text, ft);
        }

        /// <summary>
        /// The typed text, the search button and the filter-kind combo all run the same filter.
        /// Filtering happens live as the text changes.
        /// </summary>
        private void EFilterAllFieldValueChanged(object sender, EventArgs e)
        {
            FilterAllAction();
        }

        private void EFilterAllFieldEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            FilterAllAction();
        }

        private void EFilterAllGetDownValueChanged(object sender, EventArgs e)
        {
            FilterAllAction();
        }

        private void EFilterInRoleFieldValueChanged(object sender, EventArgs e)
        {
            FilterInRoleAction();
        }

        private void EFilterInRoleFieldEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            FilterInRoleAction();
        }

        private void EFilterInRoleGetDownValueChanged(object sender, EventArgs e)
        {
            FilterInRoleAction();
        }

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: three columns sized about 47%, 6% and 47%, with the button strip in the
        /// middle column, and rows sized 10%, 5% and 85%. The role name box is read-only and
        /// limited to 50 characters. Each filter combo gets items whose DataValue is -1, 1 or 2,
        /// matching FilterType.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var editorButton1 = new EditorButton("search");
            var valueListItem1 = new ValueListItem();
            var valueListItem2 = new ValueListItem();
            var valueListItem3 = new ValueListItem();
            var editorButton2 = new EditorButton("search");
            var valueListItem4 = new ValueListItem();
            var valueListItem5 = new ValueListItem();
            var valueListItem6 = new ValueListItem();
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            lblRoleName = new UltraLabel();
            tbRoleName = new UltraTextEditor();
            lblLeftInfo = new UltraLabel();
            lblRightInfo = new UltraLabel();
            panel2 = new Panel();
            btnRemoveAllItems = new UltraButton();
            btnAddAllItems = new UltraButton();
            btnRemoveOneItem = new UltraButton();
            btnAddOneItem = new UltraButton();
            panel3 = new Panel();
            utreeAll = new UltraTree();
            panel5 = new Panel();
            eFilterAllField = new UltraTextEditor();
            eFilterAllGetDown = new UltraComboEditor();
            panel4 = new Panel();
            utreeInRole = new UltraTree();
            panel6 = new Panel();
            eFilterInRoleField = new UltraTextEditor();
            eFilterInRoleGetDown = new UltraComboEditor();
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)tbRoleName).BeginInit();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)utreeAll).BeginInit();
            panel5.SuspendLayout();
            ((ISupportInitialize)eFilterAllField).BeginInit();
            ((ISupportInitialize)eFilterAllGetDown).BeginInit();
            panel4.SuspendLayout();
            ((ISupportInitialize)utreeInRole).BeginInit();
            panel6.SuspendLayout();
            ((ISupportInitialize)eFilterInRoleField).BeginInit();
            ((ISupportInitialize)eFilterInRoleGetDown).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.93877F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.122449F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.93877F));
            tableLayoutPanel1.Controls.Add(panel1, 0, 0);
            tableLayoutPanel1.Controls.Add(lblLeftInfo, 0, 1);
            tableLayoutPanel1.Controls.Add(lblRightInfo, 2, 1);
            tableLayoutPanel1.Controls.Add(panel2, 1, 2);
            tableLayoutPanel1.Controls.Add(panel3, 0, 2);
            tableLayoutPanel1.Controls.Add(panel4, 2, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 5F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 85F));
            tableLayoutPanel1.Size = new System.Drawing.Size(824, 471);
            tableLayoutPanel1.TabIndex = 3;
            tableLayoutPanel1.SetColumnSpan(panel1, 3);
            // 
            // panel1
            // 
            panel1.Controls.Add(lblRoleName);
            panel1.Controls.Add(tbRoleName);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(818, 41);
            panel1.TabIndex = 6;
            // 
            // lblRoleName
            // 
            lblRoleName.Location = new System.Drawing.Point(3, 11);
            lblRoleName.Name = "lblRoleName";
            lblRoleName.Size = new System.Drawing.Size(68, 14);
            lblRoleName.TabIndex = 1;
            lblRoleName.Text = "Назва ролі:";
            // 
            // tbRoleName
            // 
            tbRoleName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbRoleName.Location = new System.Drawing.Point(77, 7);
            tbRoleName.MaxLength = 50;
            tbRoleName.Name = "tbRoleName";
            tbRoleName.ReadOnly = true;
            tbRoleName.Size = new System.Drawing.Size(738, 21);
            tbRoleName.TabIndex = 0;
            // 
            // lblLeftInfo
            // 
            appearance1.TextVAlignAsString = "Middle";
            lblLeftInfo.Appearance = appearance1;
            lblLeftInfo.Dock = DockStyle.Fill;
            lblLeftInfo.Location = new System.Drawing.Point(3, 50);
            lblLeftInfo.Name = "lblLeftInfo";
            lblLeftInfo.Size = new System.Drawing.Size(380, 17);
            lblLeftInfo.TabIndex = 7;
            lblLeftInfo.Text = "Всі группи та користувачі";
            // 
            // lblRightInfo
            // 
            appearance2.TextVAlignAsString = "Middle";
            lblRightInfo.Appearance = appearance2;
            lblRightInfo.Dock = DockStyle.Fill;
            lblRightInfo.Location = new System.Drawing.Point(439, 50);
            lblRightInfo.Name = "lblRightInfo";
            lblRightInfo.Size = new System.Drawing.Size(382, 17);
            lblRightInfo.TabIndex = 8;
            lblRightInfo.Text = "Обрані группи та користувачі";
            // 
            // panel2
            // 
            panel2.Controls.Add(btnRemoveAllItems);
            panel2.Controls.Add(btnAddAllItems);
            panel2.Controls.Add(btnRemoveOneItem);
            panel2.Controls.Add(btnAddOneItem);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(389, 73);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(44, 395);
            panel2.TabIndex = 11;
            // 
            // btnRemoveAllItems
            // 
            btnRemoveAllItems.Dock = DockStyle.Top;
            btnRemoveAllItems.Location = new System.Drawing.Point(0, 69);
            btnRemoveAllItems.Name = "btnRemoveAllItems";
            btnRemoveAllItems.Size = new System.Drawing.Size(44, 23);
            btnRemoveAllItems.TabIndex = 3;
            btnRemoveAllItems.Text = "<<";
            btnRemoveAllItems.Click += new EventHandler(BtnRemoveAllItemsClick);
            // 
            // btnAddAllItems
            // 
            btnAddAllItems.Dock = DockStyle.Top;
            btnAddAllItems.Location = new System.Drawing.Point(0, 46);
            btnAddAllItems.Name = "btnAddAllItems";
            btnAddAllItems.Size = new System.Drawing.Size(44, 23);
            btnAddAllItems.TabIndex = 2;
            btnAddAllItems.Text = ">>";
            btnAddAllItems.Click += new EventHandler(BtnAddAllItemsClick);
            // 
            // btnRemoveOneItem
            // 
            btnRemoveOneItem.Dock = DockStyle.Top;
            btnRemoveOneItem.Location = new System.Drawing.Point(0, 23);
            btnRemoveOneItem.Name = "btnRemoveOneItem";
            btnRemoveOneItem.Size = new System.Drawing.Size(44, 23);
            btnRemoveOneItem.TabIndex = 1;
            btnRemoveOneItem.Text = "<";
            btnRemoveOneItem.Click += new EventHandler(BtnRemoveOneItemClick);
            // 
            // btnAddOneItem
            // 
            btnAddOneItem.Dock = DockStyle.Top;
            btnAddOneItem.Location = new System.Drawing.Point(0, 0);
            btnAddOneItem.Name = "btnAddOneItem";
            btnAddOneItem.Size = new System.Drawing.Size(44, 23);
            btnAddOneItem.TabIndex = 0;
            btnAddOneItem.Text = ">";
            btnAddOneItem.Click += new EventHandler(BtnAddOneItemClick);
            // 
            // panel3
            // 
            panel3.Controls.Add(utreeAll);
            panel3.Controls.Add(panel5);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(3, 73);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(380, 395);
            panel3.TabIndex = 12;
            // 
            // utreeAll
            // 
            utreeAll.Dock = DockStyle.Fill;
            utreeAll.Location = new System.Drawing.Point(0, 24);
            utreeAll.Name = "utreeAll";
            utreeAll.Size = new System.Drawing.Size(380, 371);
            utreeAll.TabIndex = 5;
            // 
            // panel5
            // 
            panel5.Controls.Add(eFilterAllField);
            panel5.Controls.Add(eFilterAllGetDown);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(380, 24);
            panel5.TabIndex = 4;
            // 
            // eFilterAllField
            // 
            eFilterAllField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editorButton1.Key = "search";
            editorButton1.Text = "Пошук";
            eFilterAllField.ButtonsRight.Add(editorButton1);
            eFilterAllField.Location = new System.Drawing.Point(109, 3);
            eFilterAllField.Name = "eFilterAllField";
            eFilterAllField.Size = new System.Drawing.Size(268, 21);
            eFilterAllField.TabIndex = 1;
            eFilterAllField.ValueChanged += new EventHandler(EFilterAllFieldValueChanged);
            eFilterAllField.EditorButtonClick += new EditorButtonEventHandler(EFilterAllFieldEditorButtonClick);
            // 
            // eFilterAllGetDown
            // 
            eFilterAllGetDown.DropDownStyle = DropDownStyle.DropDown;
            valueListItem1.DataValue = -1L;
            valueListItem1.DisplayText = " Всі";
            valueListItem2.DataValue = 1L;
            valueListItem2.DisplayText = "Групи";
            valueListItem3.DataValue = 2L;
            valueListItem3.DisplayText = "Користувачі";
            eFilterAllGetDown.Items.AddRange(new ValueListItem[] { valueListItem1, valueListItem2, valueListItem3 });
            eFilterAllGetDown.Location = new System.Drawing.Point(3, 3);
            eFilterAllGetDown.Name = "eFilterAllGetDown";
            eFilterAllGetDown.Size = new System.Drawing.Size(100, 21);
            eFilterAllGetDown.TabIndex = 0;
            eFilterAllGetDown.ValueChanged += new EventHandler(EFilterAllGetDownValueChanged);
            // 
            // panel4
            // 
            panel4.Controls.Add(utreeInRole);
            panel4.Controls.Add(panel6);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(439, 73);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(382, 395);
            panel4.TabIndex = 13;
            // 
            // utreeInRole
            // 
            utreeInRole.Dock = DockStyle.Fill;
            utreeInRole.Location = new System.Drawing.Point(0, 24);
            utreeInRole.Name = "utreeInRole";
            utreeInRole.Size = new System.Drawing.Size(382, 371);
            utreeInRole.TabIndex = 5;
            // 
            // panel6
            // 
            panel6.Controls.Add(eFilterInRoleField);
            panel6.Controls.Add(eFilterInRoleGetDown);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new System.Drawing.Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(382, 24);
            panel6.TabIndex = 4;
            // 
            // eFilterInRoleField
            // 
            eFilterInRoleField.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editorButton2.Key = "search";
            editorButton2.Text = "Пошук";
            eFilterInRoleField.ButtonsRight.Add(editorButton2);
            eFilterInRoleField.Location = new System.Drawing.Point(109, 3);
            eFilterInRoleField.Name = "eFilterInRoleField";
            eFilterInRoleField.Size = new System.Drawing.Size(268, 21);
            eFilterInRoleField.TabIndex = 3;
            eFilterInRoleField.ValueChanged += new EventHandler(EFilterInRoleFieldValueChanged);
            eFilterInRoleField.EditorButtonClick += new EditorButtonEventHandler(EFilterInRoleFieldEditorButtonClick);
            // 
            // eFilterInRoleGetDown
            // 
            eFilterInRoleGetDown.DropDownStyle = DropDownStyle.DropDown;
            valueListItem4.DataValue = -1L;
            valueListItem4.DisplayText = " Всі";
            valueListItem5.DataValue = 1L;
            valueListItem5.DisplayText = "Групи";
            valueListItem6.DataValue = 2L;
            valueListItem6.DisplayText = "Користувачі";
            eFilterInRoleGetDown.Items.AddRange(new ValueListItem[] { valueListItem4, valueListItem5, valueListItem6 });
            eFilterInRoleGetDown.Location = new System.Drawing.Point(3, 3);
            eFilterInRoleGetDown.Name = "eFilterInRoleGetDown";
            eFilterInRoleGetDown.Size = new System.Drawing.Size(100, 21);
            eFilterInRoleGetDown.TabIndex = 2;
            eFilterInRoleGetDown.ValueChanged += new EventHandler(EFilterInRoleGetDownValueChanged);
            // 
            // UCAddRemoveGroupsUsersToRoleTree
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UCAddRemoveGroupsUsersToRoleTree";
            Size = new System.Drawing.Size(824, 471);
            Load += new EventHandler(UcAddRemoveGroupsUsersToRoleTreeLoad);
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)tbRoleName).EndInit();
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((ISupportInitialize)utreeAll).EndInit();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            ((ISupportInitialize)eFilterAllField).EndInit();
            ((ISupportInitialize)eFilterAllGetDown).EndInit();
            panel4.ResumeLayout(false);
            ((ISupportInitialize)utreeInRole).EndInit();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ((ISupportInitialize)eFilterInRoleField).EndInit();
            ((ISupportInitialize)eFilterInRoleGetDown).EndInit();
            ResumeLayout(false);
        }
    }
}
