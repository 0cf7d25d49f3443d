/*
 * Contract for builders that queue membership actions against a main id and replay them on Build;
 * OrgsToDocSignBuilder.cs holds five implementations.
 */
namespace EvreTix.Adm.UserAcc.Library.Interfaces
{
    public interface IItemBuilder
    {
        bool IsClearAction { get; set; }
        void AddAction(EvreTix.Adm.UserAcc.Library.Classes.ItemAction a, long mainId, long[] listIds);
        void UpdateAllMainId(long mainId);
        void Clear();
        void Build();
        void Build(long mainId);

        int Count { get; }
    }
}
