namespace ZvitInterface
{
	/// <summary>
	/// The kind of the values a filtering condition compares.
	/// </summary>
	public enum FilteringConditionDataType
	{
		String,
		INT,
	}
}
