using System;

namespace ZvitInterface.Backup
{
	public interface IBackup
	{
		bool CheckPathAccess(string backupPath);
		void ClearAllPools();
		int GetLastMivenoVer();
		void LogConvert(object p1);
		bool PayOrgExists(object currentFirm);

		/// <summary>
		/// Writes the backup file named (a path the server reaches: CheckPathAccess) with the organisations in
		/// its header and the program's version.
		/// </summary>
		void CreateBackup(string fileName, string version, BakFirms firms);

		/// <summary>
		/// Puts the data of the backup file named back into the database, the whole base or, in the modes ByFirms
		/// and FullClean, the organisations chosen; gives the reports restored (FORM, PERDATE, PERTYPE of each).
		/// </summary>
		System.Data.DataTable RestoreBackup(string fileName, RestoreMode mode = RestoreMode.FUll, BakFirms firms = null);
	}
}
