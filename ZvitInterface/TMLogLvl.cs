namespace ZvitInterface
{
	/// <summary>
	/// How much the mail transport writes to its log; Unknown writes nothing. The other values are the positions of
	/// the level's slider, from 0 to 5.
	/// </summary>
	public enum TMLogLvl
	{
		Unknown = -1,
		Info = 0,
		Error = 1,
		SysAdm = 2,
		Warning = 3,
		Others = 4,
		All = 5
	}
}
