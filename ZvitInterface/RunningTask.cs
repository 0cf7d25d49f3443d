namespace ZvitInterface
{
	/// <summary>
	/// What a connected user's program is doing now, as it tells the server (so that others see a mail session running).
	/// </summary>
	public enum RunningTask
	{
		Idle,
		Communications
	}
}
