namespace ZvitInterface
{
	/// <summary>
	/// What a corporate receiver does with a report that it already holds, in the order of the settings' list;
	/// the data layers name the same two choices in their own words.
	/// </summary>
	public enum CorpDuplReps
	{
		Replace = 0,
		Duplicate = 1,
		REPLACE = Replace,
		IGNORE = Duplicate,
		Overwrite = Replace,
		Append = Duplicate
	}
}
