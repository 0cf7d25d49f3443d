using System;
using System.Data;
using System.Data.Common;
using System.IO;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using Xunit;
using ZvitInterface;
using ZvitInterface.Backup;
using ZvitServerData;
using Backup = ZvitClientInterface.Backup.Backup;

namespace Tests.EvreTix
{
    /// <summary>
    /// The client's backup (the backup tab's Create, the document import of a backup file) through the server's
    /// object (IBackup, as ifaces.config publishes it) on the PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class ClientBackupTests : IDisposable
    {
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "s13_client_backup_" + Guid.NewGuid().ToString("N"));

        static ClientBackupTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IBackup), "ZvitPublishedObjects.Server.Backup, ZvitPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
        }

        public ClientBackupTests()
        {
            System.Transactions.Transaction.Current = null;
            Directory.CreateDirectory(_Dir);
        }

        public void Dispose()
        {
            Directory.Delete(_Dir, true);
        }

        [Fact]
        public void TheWholeBaseIsBackedUpWithItsOrganisationsAndItsReportsComeBackOnImport()
        {
            long cards;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) FROM CARD";
                cards = Convert.ToInt64(cmd.ExecuteScalar());
            }
            global::ZvitClientInterface.Client.Globals.PrgVersion = "01.00.000 ";
            var firms = new BakFirms { FullBackup = true };
            Backup.CheckLoadFirms(firms);
            string file = Path.Combine(_Dir, "base.ZBF");
            Assert.True(new Backup().CreateInThread(firms, ref file, true, false));

            Header header;
            BakFirms read;
            Backup.GetBakInfo(file, out header, out read);
            Assert.Equal(BackupFileType.BAKF, BakFileExt.GetTypeByFileName(file));
            Assert.Equal("01.00.000 ", header.BackupVersionStr);
            Assert.Equal(Header.CURRENT_VERSION, header.Version);
            Assert.True(read.FullBackup);
            Assert.Equal(firms.ConvertAll(f => f.EDRPOU + "/" + f.Dept), read.ConvertAll(f => f.EDRPOU + "/" + f.Dept));

            DataTable restored = global::ZvitClientInterface.BakZvb.ZvbRestore.ImportZvbFile(file, DocMoveType.mtDown);
            Assert.Equal(cards, restored.Rows.Count);
            Assert.Throws<ArgumentException>(() => BakFileExt.GetTypeByFileName(Path.Combine(_Dir, "base.zip")));
        }
    }
}
