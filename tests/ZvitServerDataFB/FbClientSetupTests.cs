/*
 * Checks which Firebird client library FbClientSetup.SetupConnectionString writes into a
 * connection string. A plain server connection keeps fbclient.dll, while ServerType=1 picks the
 * library from a version byte the test writes into a temporary database file.
 */
using System;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using ZvitServerDataFB;
using Xunit;

namespace Tests.ZvitServerDataFB
{
    public class FbClientSetupTests
    {
        private static string ClientOf(string connectionString)
        {
            // Parses the rewritten string back with FbConnectionStringBuilder so only its
            // ClientLibrary is compared.
            return new FbConnectionStringBuilder(FbClientSetup.SetupConnectionString(connectionString)).ClientLibrary;
        }

        [Fact]
        public void ClientLibraryFollowsServerTypeAndDatabaseVersion()
        {
            Assert.EndsWith("fbclient.dll", ClientOf("DataSource=localhost;Database=/data/zvit.fdb;User=SYSDBA"));

            var db = Path.GetTempFileName();
            try
            {
                // A 32-byte file of zeros with byte 18 set: 11 there yields fbembed.dll and 12
                // yields fbclient.dll, as the asserts show.
                var header = new byte[32];
                header[18] = 11;
                File.WriteAllBytes(db, header);
                Assert.EndsWith("fbembed.dll", ClientOf("ServerType=1;Database=" + db));

                header[18] = 12;
                File.WriteAllBytes(db, header);
                Assert.EndsWith("fbclient.dll", ClientOf("ServerType=1;Database=" + db));
            }
            finally
            {
                File.Delete(db);
            }
        }
    }
}
