/*
 * Defines the action kinds for queued membership edits and a builder contract shaped like
 * IItemBuilder, except that AddAction takes separate group and user id lists and ItemActionEx
 * tells group actions apart from user actions.
 */
using System.Collections.Generic;

namespace EvreTix.Adm.UserAcc.Library.Classes
{
    public enum ItemAction { AddOneItem, AddAllItems, RemoveOneItem, RemoveAllItems, Unknown }

    public enum ItemActionEx { AddGrpItem, AddUserItem, AddAllItems, RemoveGrpItem, RemoveUserItem, RemoveAllItems, Unknown }

    public interface IItemBuilderEx
    {
        bool IsClearAction { get; set; }
        void AddAction(ItemActionEx a, long mainId, List<long> groupId, List<long> userId);
        void UpdateAllMainId(long mainId);
        void Clear();
        void Build();
        void Build(long mainId);

        int Count { get; }
    }
}
