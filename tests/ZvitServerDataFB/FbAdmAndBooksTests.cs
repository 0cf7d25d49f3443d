using System;
using System.IO;
using System.Linq;
using Xunit;
using ZvitInterface.Backup;
using static Tests.ZvitServerDataFB.FbServerMenuTests;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The first steps of the administration's and the books' items on Firebird, through the application server on the
    /// Firebird database of db/fb/create.sh, as the station calls it.
    /// </summary>
    public class FbAdmAndBooksTests
    {
        /// <summary>Адміністрування → Резервні копії → Створити: the whole base is written into the backup file.</summary>
        [Fact]
        public void TheWholeBaseIsBackedUpOnFirebird()
        {
            string file = Path.Combine(Path.GetTempPath(), "fb-backup-" + Guid.NewGuid().ToString("N") + ".ZBF");
            Served<IBackup>("Backup", backup => backup.CreateBackup(file, "1", new BakFirms { FullBackup = true }));
            Assert.True(new FileInfo(file).Length > 0);
        }
    }
}
