using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class BakFirms
	{
		public bool FullBackup;
		public int Count;
		public string BackupDir;
	}
}
