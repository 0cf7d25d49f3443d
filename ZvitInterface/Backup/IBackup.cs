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
	}
}
