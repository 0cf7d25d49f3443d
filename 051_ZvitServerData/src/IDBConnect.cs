/*
 * Declares how the data layer receives connection strings and a control connection with its parent
 * object.
 */
using System.Collections.Generic;
using System.Data.Common;

namespace ZvitServerData
{
    public interface IDBConnect
    {
        void Connect(List<ConnectionStringItem> connectionStrings);
        void SetControlConnection(DbConnection con, object parent);
        void SetConnectionString(List<ConnectionStringItem> prm);
        void SetAvoidReadConnections();
    }

}
