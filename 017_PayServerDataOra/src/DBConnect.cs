/*
 * Implements the ZvitServerData connection interface for this assembly by passing connection
 * setup, control-connection assignment and connection-string updates unchanged to the matching
 * static helpers on ZvitServerDataOra.DBConnect.
 */
namespace PayServerDataOra
{
    public class DBConnect : ZvitServerData.IDBConnect
    {
        public void Connect(System.Collections.Generic.List<ZvitServerData.ConnectionStringItem> connectionStrings)
            => ZvitServerDataOra.DBConnect.DoConnect(connectionStrings);

        /// <summary>
        /// The parent object is handed on as-is, so its meaning is defined by the helper.
        /// </summary>
        public void SetControlConnection(System.Data.Common.DbConnection con, object parent)
            => ZvitServerDataOra.DBConnect.DoSetControlConnection(con, parent);

        public void SetConnectionString(System.Collections.Generic.List<ZvitServerData.ConnectionStringItem> connectionStrings)
            => ZvitServerDataOra.DBConnect.DoSetConnectionString(connectionStrings);

        public void SetAvoidReadConnections()
        {
        }
    }
}
