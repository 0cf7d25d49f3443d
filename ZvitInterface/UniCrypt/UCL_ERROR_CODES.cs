namespace ZvitInterface.UniCrypt
{
	/// <summary>The result codes of the engine's certificate calls: UCL_OK (0) is success.</summary>
	public enum UCL_ERROR_CODES
	{
		UCL_OK
	}
}
