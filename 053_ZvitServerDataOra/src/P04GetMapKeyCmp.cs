using System.Collections.Generic;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Compares keys by both strings.
    /// </summary>
    internal class P04GetMapKeyCmp : IEqualityComparer<P04GetTabMapKey>
    {
        public bool Equals(P04GetTabMapKey x, P04GetTabMapKey y)
        {
            return (x.Table == y.Table) && (x.Field == y.Field);
        }

        public int GetHashCode(P04GetTabMapKey obj)
        {
            return obj.Table.GetHashCode() ^ obj.Field.GetHashCode();
        }
    }
}
