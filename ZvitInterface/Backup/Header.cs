using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class Header
	{
		public object BackupVersionStr;
		public object Created;
		public int TELDANEXArm;
	}
}
