/*
 * Pairs a table name with a field name and compares pairs by their two strings rather than by
 * reference, so equal pairs match as dictionary or set keys.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZvitServerDataFB
{
    internal class P04GetTabMapKey
    {
        public string Table;
        public string Field;

        public P04GetTabMapKey(string t, string f)
        {
            Table = t;
            Field = f;
        }
    }

    internal class P04GetMapKeyCmp : IEqualityComparer<P04GetTabMapKey>
    {
        public bool Equals(P04GetTabMapKey x, P04GetTabMapKey y)
        {
            return (x.Table == y.Table) &&
                (x.Field == y.Field);
        }

        public int GetHashCode(P04GetTabMapKey obj)
        {
            // XOR lets pairs with swapped values share a hash, but Equals still tells them apart.
            return obj.Table.GetHashCode() ^ obj.Field.GetHashCode();
        }
    }
}
