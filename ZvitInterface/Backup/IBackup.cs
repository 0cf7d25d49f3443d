using System;

namespace ZvitInterface.Backup
{
	public interface IBackup
	{
	}
}
