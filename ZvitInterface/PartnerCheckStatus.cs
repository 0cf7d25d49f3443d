namespace ZvitInterface
{
	/// <summary>
	/// The check state of a partner's codes (HBPARTNERONE.CHECKSTATUS): the partner list shows 1 with a check mark; a
	/// record the address book adds from the central directory or the registers is Verified.
	/// </summary>
	public enum PartnerCheckStatus : short
	{
		Verified = 1,
	}
}
