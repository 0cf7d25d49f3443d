namespace ZvitInterface.planner
{
	/// <summary>
	/// The kinds of the planner's tasks. The task editors name the backup, full backup and archive tasks also as
	/// Synchronize, FullSynchronize and Acrhive.
	/// </summary>
	public enum TaskType
	{
		RST = 0,
		OL = 1,
		BACK = 2,
		Synchronize = BACK,
		BACK_FULL = 3,
		FullSynchronize = BACK_FULL,
		ARH = 4,
		Acrhive = ARH,
		PartnersSynchronize = 5
	}
}
