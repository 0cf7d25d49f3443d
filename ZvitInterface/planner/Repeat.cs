namespace ZvitInterface.planner
{
	/// <summary>
	/// How often a planner task runs; the values are those of the task form's repeat list.
	/// </summary>
	public enum Repeat
	{
		ONCE = 1,
		DAILY = 2,
		WEEKLY = 3
	}
}
