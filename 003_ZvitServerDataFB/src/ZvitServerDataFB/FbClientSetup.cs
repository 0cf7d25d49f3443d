/*
 * Rewrites a Firebird connection string so its ClientLibrary names the client that
 * ZvitPathEnv.CfgFBClient picks, given whether the server type is Embedded and the database path.
 */
using MELVILIA.Config;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;

namespace ZvitServerDataFB
{
  // хелпер для конфигурации клиента - актуален для переключения режимов
  public static class FbClientSetup
  {
    public static string SetupConnectionString(string connectionString)
    {

      FbConnectionStringBuilder builder = new FbConnectionStringBuilder(connectionString);
      string clientName;

      ZvitPathEnv.CfgFBClient(builder.ServerType == FbServerType.Embedded, builder.Database, out clientName);
      builder.ClientLibrary = clientName;

      return builder.ConnectionString;
    }
  }
}
