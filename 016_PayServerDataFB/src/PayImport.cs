/*
 * Clears the Firebird pool for a connection; an argument that is not an FbConnection makes the
 * cast throw.
 */
using PayServerData;
using System.Data.Common;
using FirebirdSql.Data.FirebirdClient;

namespace PayServerDataFB
{
  internal class PayImport : IPayImport
  {
    public void ClearPool(DbConnection conn)
    {
      FbConnection.ClearPool((FbConnection)conn);
    }
  }
}
