/*
 * How a restore runs; ByFirms and FullClean restore only the chosen organisations.
 */
using System;

namespace ZvitInterface.Backup
{
	public enum RestoreMode
	{
		DB,
		FUll,
		DbOnly,
		FullClean,
		ByFirms,
		Confirm,
	}
}
