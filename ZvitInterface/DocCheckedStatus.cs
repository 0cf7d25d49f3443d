namespace ZvitInterface
{
	/// <summary>The value of a register's CHECKED column: the document was checked without errors, or with errors.</summary>
	public enum DocCheckedStatus
	{
		IsChecked,
		isError
	}
}
