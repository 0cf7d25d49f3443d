using System;
using System.Collections.Generic;

namespace ZvitInterface.Backup
{
	/// <summary>
	/// The organisations a backup holds or a restore takes, with the folder of the backup and whether it is a
	/// full one.
	/// </summary>
	[Serializable]
	public class BakFirms : List<BakFirm>
	{
		public bool FullBackup;
		public string BackupDir;
	}
}
