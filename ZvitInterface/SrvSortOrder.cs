/*
 * Sort direction names in several spellings, numbered 0 to 6.
 */
using System;

namespace ZvitInterface
{
	public enum SrvSortOrder
	{
		Descending,
		Ascending,
		Asc,
		Desc,
		Abscending,
		ascending,
		desending,
	}
}
