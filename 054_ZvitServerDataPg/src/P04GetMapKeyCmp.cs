/*
 * Pairs a table name with a field name as a key, plus a comparer that treats two keys as equal
 * when both strings match, so hash collections compare them by value.
 */
using System.Collections.Generic;

namespace ZvitServerDataPg
{
    class P04GetTabMapKey
    {
        public string Table;
        public string Field;
        public P04GetTabMapKey(string t, string f)
        {
            Table = t;
            Field = f;
        }
    }

    class P04GetMapKeyCmp : IEqualityComparer<P04GetTabMapKey>
    {
        #region Implementation of IEqualityComparer<in P04GetTabMapKey>

        public bool Equals(P04GetTabMapKey x, P04GetTabMapKey y)
        {
            return x.Table == y.Table && x.Field == y.Field;
        }

        public int GetHashCode(P04GetTabMapKey obj)
        {
            // XORs both hashes, so equal keys hash alike; a null Table or Field throws here.
            return obj.Table.GetHashCode() ^ obj.Field.GetHashCode();
        }
        #endregion
    }
}
