/*
 * Collects pending group and role membership changes as Item objects and sends them to
 * ObjHelper.GetManageUsersData when built. Each Item names an action kind, the role id in MainId
 * and an array of group ids. Both Build overloads replay the list in the order it was filled and
 * leave it intact, so Clear is needed before reusing the builder for a new batch.
 */
using System.Collections.Generic;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc.Library.Classes
{
    public class GroupsToRoleBuilder : IItemBuilder
    {
        /// <summary>
        /// The pending actions; nothing except Clear removes them.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();

        public GroupsToRoleBuilder()
        {
            if (_items == null)
                _items = new List<Item>();
        }

        /// <summary>
        /// Has an effect only in Build(long roleId), and only when no action is pending.
        /// </summary>
        public bool IsClearAction { get; set; }

        public void AddAction(ItemAction a, long roleId, long[] groupId)
        {
            _items.Add(new Item(a, roleId, groupId));
        }

        /// <summary>
        /// Lets actions be queued before the role id is known, for example with 0, and later
        /// pointed at a value such as 42.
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

        public void Build()
        {
            foreach (var item in _items)
            {
                // An empty group array makes the action a no-op rather than an index error in the
                // single-group cases.
                if (item.ListId.Length == 0)
                    continue;
                switch (item.ItemAction)
                {
                    case ItemAction.AddOneItem:
                        ObjHelper.GetManageUsersData.MoveGroupToRole(item.ListId[0], item.MainId);
                        break;
                    case ItemAction.AddAllItems:
                        ObjHelper.GetManageUsersData.MoveGroupsToRole(item.ListId, item.MainId);
                        break;
                    // Like AddOneItem, this reads only the first group id.
                    case ItemAction.RemoveOneItem:
                        ObjHelper.GetManageUsersData.DeleteGroupFromRole(item.ListId[0], item.MainId);
                        break;
                    case ItemAction.RemoveAllItems:
                        ObjHelper.GetManageUsersData.DeleteGroupsFromRole(item.ListId, item.MainId);
                        break;
                }
            }
        }

        public void Build(long roleId)
        {
            // An empty queue plus IsClearAction strips every group from roleId and returns; an
            // empty queue without the flag does nothing.
            if (_items.Count == 0 && IsClearAction)
            {
                ObjHelper.GetManageUsersData.DeleteAllGroupsFromRole(roleId);
                return;
            }

            // Each item still targets its own MainId here, not roleId.
            foreach (var item in _items)
            {
                if (item.ListId.Length == 0)
                    continue;
                switch (item.ItemAction)
                {
                    case ItemAction.AddOneItem:
                        ObjHelper.GetManageUsersData.MoveGroupToRole(item.ListId[0], item.MainId);
                        break;
                    case ItemAction.AddAllItems:
                        ObjHelper.GetManageUsersData.MoveGroupsToRole(item.ListId, item.MainId);
                        break;
                    case ItemAction.RemoveOneItem:
                        ObjHelper.GetManageUsersData.DeleteGroupFromRole(item.ListId[0], item.MainId);
                        break;
                    case ItemAction.RemoveAllItems:
                        ObjHelper.GetManageUsersData.DeleteGroupsFromRole(item.ListId, item.MainId);
                        break;
                }
            }
        }

        public int Count
        {
            get
            {
                return _items.Count;
            }
        }
    }
}
