/*
 * Numbered kinds of table operation: adding, removing and inserting rows, and sorting.
 */
namespace MELVILIA.Report.Control
{
	#region ExtentionObjectType
	public enum ExtentionObjectType
	{
		AddTableRow		= 0,
		RemoveTableRow	= 1,
		Sort			= 2,
		InsertTableRow	= 3
	}
	#endregion
}
