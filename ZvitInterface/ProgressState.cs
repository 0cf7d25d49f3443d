namespace ZvitInterface
{
	/// <summary>
	/// What the client asks of a long server job it watches through IProgressParam: go on (the default), pause
	/// until told otherwise, or stop.
	/// </summary>
	public enum ProgressState
	{
		Run = 0,
		Pause,
		Stop
	}
}
