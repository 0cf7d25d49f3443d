/*
 * Queues calls to the group and role methods of ObjHelper.GetManageUsersData and replays them on
 * demand. AddAction records an Item, UpdateAllMainId may retarget all of them, and Build or
 * Build(long) walks the queue in insertion order. Build never empties the queue, so building twice
 * repeats every call unless Clear runs in between.
 */
using System.Collections.Generic;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc.Library.Classes
{
    public class CertsToDocSignBuilder : IItemBuilder
    {
        private readonly List<Item> _items = new List<Item>();

        public CertsToDocSignBuilder()
        {
            if (_items == null)
                _items = new List<Item>();
        }

        /// <summary>
        /// Read only by Build(long): when set and nothing is queued, that call removes all groups
        /// from its argument.
        /// </summary>
        public bool IsClearAction { get; set; }

        public void AddAction(ItemAction a, long id, long[] certId)
        {
            _items.Add(new Item(a, id, certId));
        }

        /// <summary>
        /// Items queued before this call get id; items added after it keep their own MainId.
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
            foreach (var item in _items)
            {
                // Skipping empty arrays keeps ListId[0] from throwing in the single-item cases; a
                // null ListId throws NullReferenceException here.
                if (item.ListId.Length == 0)
                    continue;
                switch (item.ItemAction)
                {
                    // Only ListId[0] is sent: an array {7, 9} with AddOneItem moves only 7.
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

        /// <summary>
        /// Outside the clear case id is unused; items go to their own MainId, so
        /// UpdateAllMainId(id) decides whether they target id.
        /// </summary>
        public void Build(long id)
        {
            if (_items.Count == 0 && IsClearAction)
            {
                ObjHelper.GetManageUsersData.DeleteAllGroupsFromRole(id);
                return;
            }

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

        /// <summary>
        /// Includes actions that Build skips for an empty array.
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
