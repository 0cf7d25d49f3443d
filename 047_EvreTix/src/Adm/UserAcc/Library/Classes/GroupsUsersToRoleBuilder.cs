/*
 * Queues role membership changes for both groups and users as ItemEx objects and applies them
 * through ObjHelper.GetManageUsersData. Each ItemEx keeps separate group and user id lists; the
 * kind decides which list is read, and the all-items kinds pass the whole group list as an array.
 * Build sends each action to the item's MainId, while Build(long) sends every action to its
 * argument. The queue survives both builds until Clear, and Items exposes it directly.
 */
using System.Collections.Generic;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc.Library.Classes
{
    public class GroupsUsersToRoleBuilder : IItemBuilderEx
    {
        private readonly List<ItemEx> _items = new List<ItemEx>();

        public GroupsUsersToRoleBuilder()
        {
            if (_items == null)
                _items = new List<ItemEx>();
        }

        public bool IsClearAction { get; set; }
        /// <summary>
        /// Returns the live list, not a copy, so changes made through it alter what the next Build
        /// replays.
        /// </summary>
        public List<ItemEx> Items { get { return _items; } }
        /// <summary>
        /// The lists are stored as passed, so later changes by the caller to groupId or userId are
        /// seen at build time.
        /// </summary>
        public void AddAction(ItemActionEx a, long mainId, List<long> groupId, List<long> userId)
        {
            _items.Add(new ItemEx(a, mainId, groupId, userId));
        }

        /// <summary>
        /// Only Build() reads MainId; Build(long) ignores it.
        /// </summary>
        public void UpdateAllMainId(long roleId)
        {
            foreach (var item in _items)
            {
                item.MainId = roleId;
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// An action runs only when the list its kind reads is non-empty: the user list for the
        /// "User" actions, the group list for the others.
        /// </summary>
        public void Build()
        {
            foreach (var item in _items)
            {
                // Example: AddUserItem with UserId {5} and an empty GroupId runs, while AddGrpItem
                // with an empty GroupId is skipped even if UserId has ids; a null list read here
                // throws.
                if ((item.ItemActionEx == ItemActionEx.AddUserItem || item.ItemActionEx == ItemActionEx.RemoveUserItem ? item.UserId : item.GroupId).Count == 0)
                    continue;
                switch (item.ItemActionEx)
                {
                    case ItemActionEx.AddGrpItem:
                        ObjHelper.GetManageUsersData.MoveGroupToRole(item.GroupId[0], item.MainId);
                        break;
                    case ItemActionEx.AddUserItem:
                        ObjHelper.GetManageUsersData.MoveUserToRole(item.UserId[0], item.MainId);
                        break;
                    case ItemActionEx.AddAllItems:
                        // ToArray converts to the long[] the bulk calls take; the all-items kinds
                        // never read UserId.
                        ObjHelper.GetManageUsersData.MoveGroupsToRole(item.GroupId.ToArray(), item.MainId);
                        break;
                    case ItemActionEx.RemoveGrpItem:
                        ObjHelper.GetManageUsersData.DeleteGroupFromRole(item.GroupId[0], item.MainId);
                        break;
                    case ItemActionEx.RemoveUserItem:
                        ObjHelper.GetManageUsersData.DeleteUserFromRole(item.UserId[0], item.MainId);
                        break;
                    case ItemActionEx.RemoveAllItems:
                        ObjHelper.GetManageUsersData.DeleteGroupsFromRole(item.GroupId.ToArray(), item.MainId);
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike Build(), every action here targets the roleId argument; as there, only the list
        /// its kind uses must be non-empty.
        /// </summary>
        public void Build(long roleId)
        {
            // Only DeleteAllGroupsFromRole is called on this path; no user call is made.
            if (_items.Count == 0 && IsClearAction)
            {
                ObjHelper.GetManageUsersData.DeleteAllGroupsFromRole(roleId);
                return;
            }

            foreach (var item in _items)
            {
                // Since roleId goes to every call, MainId and UpdateAllMainId have no effect here.
                switch (item.ItemActionEx)
                {
                    case ItemActionEx.AddGrpItem:
                        // A skipped action is dropped without notice and the loop goes on with the
                        // next item.
                        if (item.GroupId.Count != 0)
                        ObjHelper.GetManageUsersData.MoveGroupToRole(item.GroupId[0], roleId);
                        break;
                    case ItemActionEx.AddUserItem:
                        if (item.UserId.Count != 0)
                            ObjHelper.GetManageUsersData.MoveUserToRole(item.UserId[0], roleId);
                        break;
                    case ItemActionEx.AddAllItems:
                        if (item.GroupId.Count != 0)
                        ObjHelper.GetManageUsersData.MoveGroupsToRole(item.GroupId.ToArray(), roleId);
                        break;
                    case ItemActionEx.RemoveGrpItem:
                        if (item.GroupId.Count != 0)
                        ObjHelper.GetManageUsersData.DeleteGroupFromRole(item.GroupId[0], roleId);
                        break;
                    case ItemActionEx.RemoveUserItem:
                        if (item.UserId.Count != 0)
                            ObjHelper.GetManageUsersData.DeleteUserFromRole(item.UserId[0], roleId);
                        break;
                    case ItemActionEx.RemoveAllItems:
                        if (item.GroupId.Count != 0)
                        ObjHelper.GetManageUsersData.DeleteGroupsFromRole(item.GroupId.ToArray(), roleId);
                        break;
                }
            }
        }

        /// <summary>
        /// Counts queued actions, whether or not their lists are empty.
        /// </summary>
        public int Count
        {
            get
            {
                return _items.Count;
            }
        }
    }
}
