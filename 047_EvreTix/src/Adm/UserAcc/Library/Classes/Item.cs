/*
 * Holds the data of one queued membership action: Item pairs an action kind and a target id with
 * one id array, and ItemEx keeps separate group and user id lists. Neither constructor copies or
 * checks what it is given.
 */
using System.Collections.Generic;

namespace EvreTix.Adm.UserAcc.Library.Classes
{
    public class Item
    {
        public Item() { }

        public Item(ItemAction a, long mainId, long[] listId)
        {
            ItemAction = a;
            MainId = mainId;
            ListId = listId;
        }
        
        public  ItemAction ItemAction { get; set; }
        public long MainId { get; set; }
        /// <summary>
        /// May be null or empty; nothing here prevents either.
        /// </summary>
        public long[] ListId { get; set; }
    }

    public class ItemEx
    {
        public ItemEx() { }

        public ItemEx(ItemActionEx a, long mainId, List<long> groupId, List<long> userId)
        {
            ItemActionEx = a;
            MainId = mainId;
            GroupId = groupId;
            UserId = userId;
        }

        public ItemActionEx ItemActionEx { get; set; }
        public long MainId { get; set; }
        public List<long> GroupId { get; set; }
        public List<long> UserId { get; set; }
    }
}
