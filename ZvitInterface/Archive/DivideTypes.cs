namespace ZvitInterface.Archive
{
	/// <summary>
	/// The period by which documents are divided into archives: one archive a month, a quarter or a year.
	/// </summary>
	public enum DivideTypes
	{
		Month = 1,
		Quarter = 2,
		Year = 3
	}
}
