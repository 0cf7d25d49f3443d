/*
 * Rewrites a Firebird connection string so that its ClientLibrary names the client found by
 * ZvitPathEnv.CfgFBClient. That call is given the database path and whether the server type is
 * Embedded. Every other setting in the string is carried over.
 */
using System.Windows.Forms;
using MELVILIA.Config;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;

namespace ZvitServerDataFB
{
    public static class FbClientSetup
    {

        public static string SetupConnectionString(string connectionString)
        {
            FbConnectionStringBuilder connBuild = new FbConnectionStringBuilder(connectionString);
            string foundClient = string.Empty;
            ZvitPathEnv.CfgFBClient(
                connBuild.ServerType == FbServerType.Embedded,
                connBuild.Database,
                out foundClient);

            connBuild.ClientLibrary = foundClient;
            return connBuild.ConnectionString;
        }
    }
}
