/*
 * Five builders queue membership edits as Item records and later replay them against the data
 * layer reached through ObjHelper. A caller adds actions with AddAction, may rewrite every queued
 * main id with UpdateAllMainId, then calls Build() or Build(id). Items run in the order they were
 * added, so an add followed by a remove of the same id ends removed. In four of the builders,
 * Build(id) differs from Build() only when the queue is empty and IsClearAction is set: it then
 * issues one bulk call keyed on id instead of replaying anything. No build empties the queue; only
 * Clear does.
 */
using System.Collections.Generic;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc.Library.Classes
{
    /// <summary>
    /// Replays each queued item through the group-to-role methods of GetManageUsersData, passing
    /// the item's ListId values first and its MainId second.
    /// </summary>
    public class OrgsToDocSignBuilder : IItemBuilder
    {
        /// <summary>
        /// Pending actions in insertion order; readonly fixes the list instance, while AddAction
        /// and Clear change its contents.
        /// </summary>
        private readonly List<Item> _items = new List<Item>();

        public OrgsToDocSignBuilder()
        {
            if (_items == null) _items = new List<Item>();
        }

        /// <summary>
        /// Read only by Build(long), where it turns an empty queue into a request to remove every
        /// group from the given id instead of doing nothing.
        /// </summary>
        public bool IsClearAction { get; set; }

        /// <summary>
        /// Appends without checking for duplicates, so queuing the same action twice replays it
        /// twice.
        /// </summary>
        public void AddAction(ItemAction a, long id, long[] orgId)
        {
            _items.Add(new Item(a, id, orgId));
        }

        /// <summary>
        /// Rewrites MainId on every item queued so far, so actions recorded before the target id
        /// was known all point at that id; items added later keep the id they were given.
        /// </summary>
        public void UpdateAllMainId(long id)
        {
            foreach (var item in _items)
            {
                item.MainId = id;
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        public void Build()
        {
            // Uses each item's own MainId; for example, AddAction(AddAllItems, 7, {3, 4}) followed
            // by Build() calls MoveGroupsToRole({3, 4}, 7).
            foreach (var item in _items)
            {
                // An empty id array is skipped, which also keeps the single-item cases below from
                // reading ListId[0] out of range.
                if (item.ListId.Length == 0)
                    continue;

                // ItemAction.Unknown matches no case, so such an item is passed over without any
                // call.
                switch (item.ItemAction)
                {                    
                    // Single-item actions send only ListId[0]; any further ids in the array are
                    // ignored.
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
        public void Build(long id)
        {
            // Empty queue plus IsClearAction gives one bulk delete for id; with items queued the
            // flag is ignored and id goes unused, because every call takes the item's own MainId,
            // so UpdateAllMainId must run first if they should target id.
            if (_items.Count == 0 && IsClearAction)
            {
                ObjHelper.GetManageUsersData.DeleteAllGroupsFromRole(id);
            }
            else
            {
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
        }

        /// <summary>
        /// Counts queued items, including ones with empty id arrays that Build will skip.
        /// </summary>
        public int Count
        {
            get { return _items.Count; }
        }
    }

    /// <summary>
    /// Same queue and replay logic as OrgsToDocSignBuilder; it calls the same group-to-role methods
    /// of GetManageUsersData with ListId values first and MainId second.
    /// </summary>
    public class UsersToDocSignBuilder : IItemBuilder
    {
        private readonly List<Item> _items = new List<Item>();

        public UsersToDocSignBuilder()
        {
            if (_items == null) _items = new List<Item>();
        }

        public bool IsClearAction { get; set; }

        public void AddAction(ItemAction a, long id, long[] userId)
        {
            // Appends in call order with no duplicate check; the id array is stored as given.
            _items.Add(new Item(a, id, userId));
        }

        public void UpdateAllMainId(long id)
        {
            foreach (var item in _items)
            {
                item.MainId = id;
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// Replays with each item's MainId; e.g. AddAction(RemoveOneItem, 2, {8, 9}) then Build()
        /// calls DeleteGroupFromRole(8, 2) only.
        /// </summary>
        public void Build()
        {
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
        public void Build(long id)
        {
            // An empty queue with IsClearAction set ends in DeleteAllGroupsFromRole(id); otherwise
            // id is not used and the queue replays with each item's MainId.
            if (_items.Count == 0 && IsClearAction)
            {
                ObjHelper.GetManageUsersData.DeleteAllGroupsFromRole(id);
            }
            else
            {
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
        }
        public int Count
        {
            get { return _items.Count; }
        }
    }

    /// <summary>
    /// Queues user-to-role changes through GetManageUsersData: ListId values go first and MainId
    /// second, and Build(roleId) treats the main id as the role when clearing.
    /// </summary>
    public class UsersToRoleBuilder : IItemBuilder
    {
        private readonly List<Item> _items = new List<Item>();

        public UsersToRoleBuilder()
        {
            if (_items == null) _items = new List<Item>();
        }

        public bool IsClearAction { get; set; }

        public void AddAction(ItemAction a, long userId, long[] groupId)
        {
            _items.Add(new Item(a, userId, groupId));
        }

        /// <summary>
        /// Items added after this call keep the main id passed to their own AddAction.
        /// </summary>
        public void UpdateAllMainId(long mainId)
        {
            foreach (var item in _items)
            {
                item.MainId = mainId;
            }
        }

        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// For example, AddAction(RemoveOneItem, 9, {12, 13}) followed by Build() calls
        /// DeleteUserFromRole(12, 9) and nothing for 13.
        /// </summary>
        public void Build()
        {
            foreach (var item in _items)
            {
                if (item.ListId.Length == 0)
                    continue;

                switch (item.ItemAction)
                {
                    case ItemAction.AddOneItem:
                        ObjHelper.GetManageUsersData.MoveUserToRole(item.ListId[0], item.MainId);
                        break;
                    // The whole array goes in a single call, unlike AccessedRolesBuilder, which
                    // issues one call per id.
                    case ItemAction.AddAllItems:
                        ObjHelper.GetManageUsersData.MoveUsersToRole(item.ListId, item.MainId);
                        break;
                    case ItemAction.RemoveOneItem:
                        ObjHelper.GetManageUsersData.DeleteUserFromRole(item.ListId[0], item.MainId);
                        break;
                    case ItemAction.RemoveAllItems:
                        ObjHelper.GetManageUsersData.DeleteUsersFromRole(item.ListId, item.MainId);
                        break;
                }
            }
        }
        public void Build(long roleId)
        {
            // The clear path removes every user from roleId in one call; with items queued, roleId
            // is ignored in favour of each item's MainId.
            if (_items.Count == 0 && IsClearAction)
            {
                ObjHelper.GetManageUsersData.DeleteAllUsersFromRole(roleId);
            }
            else
            {
                foreach (var item in _items)
                {
                    if (item.ListId.Length == 0)
                        continue;

                    switch (item.ItemAction)
                    {
                        case ItemAction.AddOneItem:
                            ObjHelper.GetManageUsersData.MoveUserToRole(item.ListId[0], item.MainId);
                            break;
                        case ItemAction.AddAllItems:
                            ObjHelper.GetManageUsersData.MoveUsersToRole(item.ListId, item.MainId);
                            break;
                        case ItemAction.RemoveOneItem:
                            ObjHelper.GetManageUsersData.DeleteUserFromRole(item.ListId[0], item.MainId);
                            break;
                        case ItemAction.RemoveAllItems:
                            ObjHelper.GetManageUsersData.DeleteUsersFromRole(item.ListId, item.MainId);
                            break;
                    }
                }
            }
        }

        public int Count
        {
            get { return _items.Count; }
        }
    }

    /// <summary>
    /// Queues role grants for one user through GetManageRolesData, passing MainId first and a
    /// single ListId value second; the data methods used here take one id pair per call, so the All
    /// actions loop.
    /// </summary>
    public class AccessedRolesBuilder : IItemBuilder
    {
        private readonly List<Item> _items = new List<Item>();

        public AccessedRolesBuilder()
        {
            if (_items == null) _items = new List<Item>();
        }
        public bool IsClearAction { get; set; }

        public void AddAction(ItemAction a, long userId, long[] roleId)
        {
            _items.Add(new Item(a, userId, roleId));
        }

        public void UpdateAllMainId(long mainId)
        {
            foreach (var item in _items)
            {
                item.MainId = mainId;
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
                if (item.ListId.Length == 0)
                    continue;

                switch (item.ItemAction)
                {
                    case ItemAction.AddOneItem:
                        ObjHelper.GetManageRolesData.MoveUserToRole(item.MainId, item.ListId[0]);
                        break;
                    case ItemAction.AddAllItems:
                        // One call per role id, in array order; an exception partway ends the
                        // loop, so the remaining ids are not sent.
                        foreach (var i in item.ListId)
                        {
                            ObjHelper.GetManageRolesData.MoveUserToRole(item.MainId, i);
                        }
                        break;
                    case ItemAction.RemoveOneItem:
                        ObjHelper.GetManageRolesData.DeleteUserFromRole(item.MainId, item.ListId[0]);
                        break;
                    case ItemAction.RemoveAllItems:
                        foreach (var i in item.ListId)
                        {
                            ObjHelper.GetManageRolesData.DeleteUserFromRole(item.MainId, i);
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Unlike the other builders, every replayed call here uses the userId argument rather than
        /// item.MainId, so UpdateAllMainId does not affect this path; items queued with MainId 5
        /// and Build(8) change roles for user 8.
        /// </summary>
        public void Build(long userId)
        {
            if (_items.Count == 0 && IsClearAction)
            {
                // An empty queue with IsClearAction removes all roles of userId in one call.
                ObjHelper.GetManageRolesData.DeleteAllRolesForUser(userId);
            }
            else
            {
                foreach (var item in _items)
                {
                    if (item.ListId.Length == 0)
                        continue;

                    switch (item.ItemAction)
                    {
                        case ItemAction.AddOneItem:
                            ObjHelper.GetManageRolesData.MoveUserToRole(userId, item.ListId[0]);
                            break;
                        case ItemAction.AddAllItems:
                            foreach (var i in item.ListId)
                            {
                                ObjHelper.GetManageRolesData.MoveUserToRole(userId, i);
                            }
                            break;
                        case ItemAction.RemoveOneItem:
                            ObjHelper.GetManageRolesData.DeleteUserFromRole(userId, item.ListId[0]);
                            break;
                        case ItemAction.RemoveAllItems:
                            // Removal runs one id at a time, like the add loop above, in array
                            // order.
                            foreach (var i in item.ListId)
                            {
                                ObjHelper.GetManageRolesData.DeleteUserFromRole(userId, i);
                            }
                            break;
                    }
                }
            }
        }

        public int Count
        {
            get { return _items.Count; }
        }
    }

    /// <summary>
    /// Queues a user's group memberships: MainId is passed first and ListId second to the
    /// user-group methods of GetManageUsersData, the reverse of the argument order in the role
    /// builders.
    /// </summary>
    public class GroupsToUserBuilder : IItemBuilder
    {
        private readonly List<Item> _items = new List<Item>();

        public GroupsToUserBuilder()
        {
            if (_items == null) _items = new List<Item>();
        }

        public bool IsClearAction { get; set; }

        public void AddAction(ItemAction a, long userId, long[] groupId)
        {
            _items.Add(new Item(a, userId, groupId));
        }

        public void UpdateAllMainId(long mainId)
        {
            foreach (var item in _items)
            {
                item.MainId = mainId;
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
                if (item.ListId.Length == 0)
                    continue;

                switch (item.ItemAction)
                {
                    case ItemAction.AddOneItem:
                       ObjHelper.GetManageUsersData.MoveUserToGroup(item.MainId, item.ListId[0]);
                        break;
                    case ItemAction.AddAllItems:
                       // The full group array is passed in one call rather than looped here.
                       ObjHelper.GetManageUsersData.MoveUserToGroups(item.MainId, item.ListId);
                        break;
                    case ItemAction.RemoveOneItem:
                        ObjHelper.GetManageUsersData.DeleteUserFromGroup(item.MainId, item.ListId[0]);
                        break;
                    case ItemAction.RemoveAllItems:
                        ObjHelper.GetManageUsersData.DeleteUserFromGroups(item.MainId, item.ListId);
                        break;
                }
            }
        }

        /// <summary>
        /// The clear path here moves the user to another group through
        /// MoveUserToNoNameGroup(userId) rather than deleting; otherwise items run with their own
        /// MainId and userId is not used.
        /// </summary>
        public void Build(long userId)
        {
            if (_items.Count == 0 && IsClearAction)
            {
                ObjHelper.GetManageUsersData.MoveUserToNoNameGroup(userId);
            }
            else
            {
                foreach (var item in _items)
                {
                    if (item.ListId.Length == 0)
                        continue;

                    switch (item.ItemAction)
                    {
                        case ItemAction.AddOneItem:
                            ObjHelper.GetManageUsersData.MoveUserToGroup(item.MainId, item.ListId[0]);
                            break;
                        case ItemAction.AddAllItems:
                            ObjHelper.GetManageUsersData.MoveUserToGroups(item.MainId, item.ListId);
                            break;
                        case ItemAction.RemoveOneItem:
                            ObjHelper.GetManageUsersData.DeleteUserFromGroup(item.MainId, item.ListId[0]);
                            break;
                        case ItemAction.RemoveAllItems:
                            ObjHelper.GetManageUsersData.DeleteUserFromGroups(item.MainId, item.ListId);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Counts queued items, whatever their action or array length.
        /// </summary>
        public int Count
        {
            get { return _items.Count; }
        }
    }
}
