using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class OnProgressHandler
	{
	}
}
