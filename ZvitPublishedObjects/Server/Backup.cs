using System;
using System.IO;
using ZvitInterface.Backup;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's side of the client's backups, published for IBackup: the files are made and read by the
	/// archive program's engine (BackupManager.Backup: the header with its organisations, then a zip archive of
	/// the main tables, their schemas and records) over the data layer that global.xml names.
	/// </summary>
	public class Backup : MarshalByRefObject, IBackup
	{
		/// <summary>True when the server can write a file into the folder.</summary>
		public bool CheckPathAccess(string backupPath)
		{
			try
			{
				if (!Directory.Exists(backupPath))
					return false;
				string probe = Path.Combine(backupPath, Guid.NewGuid().ToString("N") + ".tmp");
				File.WriteAllBytes(probe, new byte[0]);
				File.Delete(probe);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>The pooled connections are dropped, so that the next reads open new ones on the restored tables.</summary>
		public void ClearAllPools()
		{
			Npgsql.NpgsqlConnection.ClearAllPools();
			FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
		}

		public int GetLastMivenoVer() { return MELVILIA.Config.MELVILIAEnvironment.GetObject<PayInterface.Backup.IPayBackupMgr>().GetLastMivenoVer(); }

		/// <summary>The version of the backup restored goes to the server's trace.</summary>
		public void LogConvert(object p1)
		{
			System.Diagnostics.Trace.WriteLine("Backup restored, version " + Convert.ToString(p1));
		}

		public bool PayOrgExists(object currentFirm) { return MELVILIA.Config.MELVILIAEnvironment.GetObject<PayInterface.Backup.IPayBackupMgr>().PayOrgExists(Convert.ToInt64(currentFirm)); }

		public void CreateBackup(string fileName, string version, BakFirms firms)
		{
			using (BackupManager.Backup backup = new BackupManager.Backup())
				backup.CreateFile(fileName, version, firms);
		}

		public System.Data.DataTable RestoreBackup(string fileName, RestoreMode mode = RestoreMode.FUll, BakFirms firms = null)
		{
			using (BackupManager.Backup backup = new BackupManager.Backup())
			{
				backup.Restore(fileName, mode, firms);
				return backup.RestoredCards;
			}
		}
	}
}
