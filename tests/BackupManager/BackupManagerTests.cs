/*
 * Runs the archive program against the PostgreSQL database named by the ConnectionString value of
 * the program folder's global config. The tests create a backup in a per-test temporary folder and
 * read its header back. They list the backup in the main window, restore it over rows added later,
 * refuse a non-backup file and check logins. Database rows are written through Npgsql, one
 * connection per statement.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BackupManager;
using MELVILIA.Config;
using Npgsql;
using ZvitInterface.Backup;
using Xunit;

namespace Tests.BackupManager
{
    /// <summary>
    /// The archive program on the test database of config\global.xml (PostgreSQL zvit).
    /// </summary>
    public class BackupManagerTests : IDisposable
    {
        /// <summary>
        /// A GUID makes the folder unique to each test instance, so repeated or parallel runs never
        /// share it.
        /// </summary>
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "s2tools_backup_" + Guid.NewGuid().ToString("N"));
        readonly string _PrgDir = AppDomain.CurrentDomain.BaseDirectory;

        // Mono's WCF (the WcfChannel tests' service host) can leave an ambient System.Transactions
        // transaction on the test threads, and the providers would enlist in it; each test here starts
        // without one, as the program does.
        public BackupManagerTests()
        {
            System.Transactions.Transaction.Current = null;
            Directory.CreateDirectory(_Dir);
        }

        public void Dispose()
        {
            // Recursive, so the backups the test wrote go with the folder.
            Directory.Delete(_Dir, true);
        }

        [Fact]
        public void BackupIsListedInTheMainWindowWhichAnotherProgramCloses()
        {
            string file;
            var progress = new List<int>();
            using (var backup = new Backup())
            {
                // Only each report's maximum is kept: the test then needs more than one report and
                // a positive first maximum.
                backup.Progress += (max, cur) => progress.Add(max);
                file = backup.Create(_Dir, "01.00.000", new BakFirms { FullBackup = true });
            }

            Header header;
            BakFirms firms;
            // Header and firms are read from the file alone, so the version string and the
            // FullBackup flag must survive the file format.
            Backup.GetBakInfo(file, out header, out firms);
            Assert.Equal("01.00.000", header.BackupVersionStr);
            Assert.True(firms.FullBackup);
            Assert.True(progress.Count > 1 && progress[0] > 0);

            string backupDir = Backup.GetBackupDir(_PrgDir);
            Directory.CreateDirectory(backupDir);
            string listed = Path.Combine(backupDir, Path.GetFileName(file));
            // The window lists the program's own backup folder, not _Dir, so a copy goes there,
            // replacing any file of the same name.
            File.Copy(file, listed, true);
            try
            {
                var form = new FmBackupManager(new string[0], false, true);
                form.Show();
                Assert.Contains(listed, form.Backups);
                // The command another program sends: the window may dispose itself or just hide,
                // and either counts as closed.
                form.RunCommand(CopyDataCommand.CmdShowCloseWnd, null);
                Assert.True(form.IsDisposed || !form.Visible);
            }
            finally
            {
                // Only the copy is removed here; the original lies in _Dir, which Dispose clears.
                File.Delete(listed);
            }
        }

        [Fact]
        public void RestorePutsTheRowsOfTheBackupBackWithNewKeysAndRefusesOtherFiles()
        {
            // Rows of an earlier run are removed first, the departments before the organisation
            // whose code their idorg holds.
            Execute("delete from hbdepart where num = 'bktest'; delete from org where edrpou = 'bktest'");
            Execute("insert into org (code, edrpou, name) values (nextval('gen_org_id') + 1000, 'bktest', 'backed up')");
            Execute("insert into hbdepart (idorg, num) select code, 'bktest' from org where edrpou = 'bktest'");
            string file;
            using (var backup = new Backup())
                file = backup.Create(_Dir, "01.00.000", new BakFirms { FullBackup = true });
            // Added after the backup, so the restore must drop it: its count is checked to be 0.
            Execute("insert into org (code, name) values (nextval('gen_org_id') + 987654321, 'added after the backup')");

            using (var backup = new Backup())
                backup.Restore(file);
            Assert.Equal(0, Scalar("select count(*) from org where name = 'added after the backup'"));
            Assert.Equal(1, Scalar("select count(*) from org where edrpou = 'bktest'"));
            // The organisation got a new key from its generator, and its department follows it.
            Assert.Equal(Scalar("select code from org where edrpou = 'bktest'"), Scalar("select idorg from hbdepart where num = 'bktest'"));
            // The generators start again as Firebird's do: the first organisation restored got the code 0 ("no organisation").
            Assert.Equal(0, Scalar("select count(*) from org where code = 0"));

            // A file with the backup extension but plain text, so the refusal has to rest on the
            // content, not the name.
            string wrong = Path.Combine(_Dir, "wrong" + Backup.FileExtension);
            File.WriteAllText(wrong, "not a backup");
            using (var backup = new Backup())
                Assert.Throws<InvalidDataException>(() => backup.Restore(wrong));
        }

        [Fact]
        public void LogInNeedsAUserOfTheDatabase()
        {
            string error;
            // On a refused login CheckLogin returns false and fills error, which the next asserts
            // check.
            Assert.True(FormAuthorization.CheckLogin("zvit", "zvit", out error));
            Assert.False(FormAuthorization.CheckLogin("no_such_user_of_zvit", "zvit", out error));
            Assert.False(string.IsNullOrEmpty(error));
        }

        static string ConnectionString()
        {
            // The config is read again on every call.
            return ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(AppDomain.CurrentDomain.BaseDirectory), "ConnectionString");
        }

        internal static long Scalar(string sql)
        {
            // Each call opens and closes its own connection, so every statement stands alone and
            // sees what earlier calls wrote.
            using (var connection = new NpgsqlConnection(ConnectionString()))
            {
                connection.Open();
                using (var cmd = new NpgsqlCommand(sql, connection))
                    return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        internal static void Execute(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString()))
            {
                connection.Open();
                using (var cmd = new NpgsqlCommand(sql, connection))
                    cmd.ExecuteNonQuery();
            }
        }
    }
}
