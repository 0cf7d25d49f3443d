/*
 * Sort direction with three distinct values, Desc 0, Asc 1 and None 2; every other name is an
 * alias of one of them.
 */
namespace MELVILIA.Report.Control
{
	#region SortType
	/// <summary>
	/// Напрямок сортування
	/// </summary>
	public enum SortType
	{
		Desc	= 0,
		Asc		= 1,
		None	= 2,
		ASC	= Asc,
		DESC	= Desc,
		NONE	= None,
		NoneSortType	= None,
		Unsort	= None,
		NoSort	= None,
		Ascending	= Asc,
		SortAsc	= Asc,
		Descending	= Desc
	}
	#endregion
}
