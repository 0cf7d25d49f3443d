using System;

namespace ZvitInterface.Archive
{
	[Serializable]
	public class ArchiveTaskSettings
	{
		public int ArchiveCount;
		public string ArchivePath;
	}
}
