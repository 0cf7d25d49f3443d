using System;

namespace ZvitInterface
{
	/// <summary>The order of the register's rows by the sort field.</summary>
	[Serializable]
	public enum DocNaklRstSortType
	{
		Asc,
		Desc
	}
}
