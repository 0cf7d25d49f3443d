namespace ZvitInterface
{
	/// <summary>
	/// The states of a report in the register (SENDSTT) that the copy from a period checks: the value from another program first.
	/// </summary>
	public enum ERepSatus
	{
		REP_ALIEN_VALUE,
	}
}
