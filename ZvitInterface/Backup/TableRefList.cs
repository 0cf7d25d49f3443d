using System;

namespace ZvitInterface.Backup
{
	public enum TableRefList
	{
		ERefType,
	}
}
