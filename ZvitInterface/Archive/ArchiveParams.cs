using System;

namespace ZvitInterface.Archive
{
	[Serializable]
	public class ArchiveParams
	{
	}
}
