using System.Collections.Generic;
using System.Data.Common;
using ZvitServerData;

namespace PayServerDataPg
{
    /// <summary>
    /// The connection set-up DataFactory asks of each data layer it loads first: the PostgreSQL layer's own.
    /// </summary>
    public class DBConnect : IDBConnect
    {
        public void Connect(List<ConnectionStringItem> connectionStrings)
        {
            ZvitServerDataPg.DBConnect.DoConnect(connectionStrings);
        }

        public void SetControlConnection(DbConnection con, object parent)
        {
            ZvitServerDataPg.DBConnect.DoSetControlConnection(con, parent);
        }

        public void SetConnectionString(List<ConnectionStringItem> connectionStrings)
        {
            ZvitServerDataPg.DBConnect.DoSetConnectionString(connectionStrings);
        }

        public void SetAvoidReadConnections()
        {
        }
    }
}
