using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BackupManager;
using MELVILIA.Config;
using Npgsql;
using Xunit;

namespace Tests.BackupManager
{
    /// <summary>
    /// The archive program on the test database of config\global.xml (PostgreSQL zvit).
    /// </summary>
    public class BackupManagerTests : IDisposable
    {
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
            Directory.Delete(_Dir, true);
        }

        [Fact]
        public void BackupIsListedInTheMainWindowWhichAnotherProgramCloses()
        {
            var backup = DatabaseBackup.FromConfig(_PrgDir);
            var progress = new List<int>();
            backup.Progress += (max, cur) => progress.Add(max);
            string file = backup.Backup(_Dir, "01.00.000");

            Dictionary<string, string> header = DatabaseBackup.ReadHeader(file);
            Assert.Equal("PG", header["ConnectionType"]);
            Assert.Contains("org", header["TABLES"].Split(','));
            Assert.True(progress.Count > 1 && progress[0] > 0);

            string backupDir = DatabaseBackup.GetBackupDir(_PrgDir);
            Directory.CreateDirectory(backupDir);
            string listed = Path.Combine(backupDir, Path.GetFileName(file));
            File.Copy(file, listed);
            try
            {
                var form = new FmBackupManager(new string[0], false, true);
                form.Show();
                Assert.Contains(listed, form.Backups);
                form.RunCommand(CopyDataCommand.CmdShowCloseWnd, null);
                Assert.True(form.IsDisposed || !form.Visible);
            }
            finally
            {
                File.Delete(listed);
            }
        }

        [Fact]
        public void RestorePutsTheRowsOfTheBackupBackAndRefusesOtherFiles()
        {
            var backup = DatabaseBackup.FromConfig(_PrgDir);
            string file = backup.Backup(_Dir, "01.00.000");
            int before = Count("org");
            long generator = Scalar("select last_value from gen_org_id");
            Execute("insert into org (code, name) values (nextval('gen_org_id') + 987654321, 'added after the backup')");
            Assert.Equal(before + 1, Count("org"));

            backup.Restore(file);
            Assert.Equal(before, Count("org"));
            Assert.Equal(generator, Scalar("select last_value from gen_org_id"));

            string wrong = Path.Combine(_Dir, "wrong.tar");
            File.WriteAllText(wrong, "not a backup");
            Assert.Throws<InvalidDataException>(() => backup.Restore(wrong));
            Assert.Throws<InvalidDataException>(() => new DatabaseBackup("FB", "").Restore(file));
        }

        [Fact]
        public void LogInNeedsAUserOfTheDatabase()
        {
            string error;
            Assert.True(FormAuthorization.CheckLogin("zvit", "zvit", out error));
            Assert.False(FormAuthorization.CheckLogin("no_such_user_of_zvit", "zvit", out error));
            Assert.False(string.IsNullOrEmpty(error));
        }

        static string ConnectionString()
        {
            return ZvitConfig.GetGblValue(ZvitConfig.GetGblConfig(AppDomain.CurrentDomain.BaseDirectory), "ConnectionString");
        }

        static int Count(string table)
        {
            return (int)Scalar("select count(*) from " + table);
        }

        static long Scalar(string sql)
        {
            using (var connection = new NpgsqlConnection(ConnectionString()))
            {
                connection.Open();
                using (var cmd = new NpgsqlCommand(sql, connection))
                    return Convert.ToInt64(cmd.ExecuteScalar());
            }
        }

        static void Execute(string sql)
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
