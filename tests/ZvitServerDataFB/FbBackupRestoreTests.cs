using System;
using System.Data.Common;
using System.IO;
using Xunit;
using ZvitInterface.Backup;
using ZvitServerData;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// Адміністрування → Резервні копії → Відновити з резервної копії on Firebird, through the application server on the
    /// Firebird database of db/fb/create.sh, as the station calls it.
    /// </summary>
    public class FbBackupRestoreTests
    {
        private const long Firm = 900000591;

        private static long OrgCount(string edrpou)
        {
            var db = (IZvData)Activator.CreateInstance("ZvitServerDataFB", "ZvitServerDataFB.ZvDataMgr").Unwrap();
            using (DbConnection con = db.NewConnect("DataSource=localhost;Database=/var/lib/firebird/3.0/data/zvit.fdb;User=ZVIT;Password=zvit;Charset=UTF8"))
                return Convert.ToInt64(db.ExecuteScalar(con, "SELECT COUNT(*) FROM ORG WHERE EDRPOU = @e", "e", edrpou));
        }

        /// <summary>
        /// A backup of the whole base restored: its organisation is back and one added after the backup is gone (the
        /// tables are cleared and their sequences set back, the records inserted again).
        /// </summary>
        [Fact]
        public void TheWholeBaseIsRestoredFromItsBackupOnFirebird()
        {
            string file = Path.Combine(Path.GetTempPath(), "fb-restore-" + Guid.NewGuid().ToString("N") + ".ZBF");
            Fb("DELETE FROM ORG WHERE CODE IN (@a, @b)", "a", Firm, "b", Firm + 1);
            Fb("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@firm, '90000591', 'ТОВ Копія', 'Копія')", "firm", Firm);
            try
            {
                Served<IBackup>("Backup", backup =>
                {
                    backup.CreateBackup(file, "1", new BakFirms { FullBackup = true });
                    Fb("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@firm, '90000592', 'ТОВ Пізніша', 'Пізніша')", "firm", Firm + 1);
                    backup.RestoreBackup(file);
                });
                Assert.Equal(1L, OrgCount("90000591"));
                Assert.Equal(0L, OrgCount("90000592"));
            }
            finally
            {
                Fb("DELETE FROM ORG WHERE EDRPOU IN ('90000591', '90000592')");
                File.Delete(file);
            }
        }
    }
}
