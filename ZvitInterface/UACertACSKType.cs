namespace ZvitInterface
{
	/// <summary>
	/// The kinds of the certification centres' certificates (the main centre's and the EDKE's).
	/// </summary>
	public enum UACertACSKType
	{
		Main,
		EDKE,
	}
}
