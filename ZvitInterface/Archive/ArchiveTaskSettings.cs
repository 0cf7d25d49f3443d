using System;

namespace ZvitInterface.Archive
{
	[Serializable]
	public class ArchiveTaskSettings
	{
	}
}
