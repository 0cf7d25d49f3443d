namespace ZvitShared.Mechanics
{
	/// <summary>
	/// How a tax invoice is sent: to both the partner and the tax office, to one of them, as one file or two
	/// (encrypted), or as the start of the route's chain of signers. No stored value shows the numbers: in the order the
	/// files first name them.
	/// </summary>
	public enum NaklSendOption
	{
		StartRouteChain,
		EncryptTwoFile,
		OneFile,
		TwoFile,
		Both,
		Dpa,
		Partner
	}
}
