using System.Data.Common;
using System.Reflection;
using PayServerData;

namespace PayServerDataPg
{
    /// <summary>
    /// The payroll import's data layer when the server's database is PostgreSQL (DataFactory names it from ifaces.xml's
    /// PayServerData module): the connection to clear is the other program's Firebird file, opened through whichever
    /// Firebird client the importer loaded, so its pool is cleared through that client's own static ClearPool.
    /// </summary>
    internal class PayImport : IPayImport
    {
        public void ClearPool(DbConnection conn)
        {
            MethodInfo clear = conn.GetType().GetMethod("ClearPool", BindingFlags.Public | BindingFlags.Static, null,
                new[] { conn.GetType() }, null);
            clear.Invoke(null, new object[] { conn });
        }
    }
}
