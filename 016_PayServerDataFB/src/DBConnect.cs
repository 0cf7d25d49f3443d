/*
 * Implements IDBConnect by passing connect, control-connection and connection-string calls
 * straight to static methods of ZvitServerDataFB.DBConnect, so this class keeps no state of its
 * own.
 */
using System.Collections.Generic;
using System.Data.Common;
using ZvitServerData;
using ZvitServerDataFB;

namespace PayServerDataFB
{  
  public class DBConnect : IDBConnect
  {
    public void Connect(List<ConnectionStringItem> connectionStrings) 
    {
      ZvitServerDataFB.DBConnect.DoConnect(connectionStrings);
    }

    public void SetControlConnection(DbConnection con, object parent)
    {
      ZvitServerDataFB.DBConnect.DoSetControlConnection(con, parent);
    }

    public void SetConnectionString(List<ConnectionStringItem> connectionStrings)
    {
      ZvitServerDataFB.DBConnect.DoSetConnectionString(connectionStrings);
    }
    
    /// <summary>
    /// Empty body, so calling this has no effect in this implementation.
    /// </summary>
    public void SetAvoidReadConnections()
    {
    }
  }
}
