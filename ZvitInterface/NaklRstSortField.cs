using System;

namespace ZvitInterface
{
	/// <summary>
	/// The fields the tax invoice register is sorted by; DocNaklRstParam.SortFiled carries the name.
	/// </summary>
	public enum NaklRstSortField
	{
		RECNO,
	}
}
