namespace ZvitInterface
{
	/// <summary>
	/// The certificate register asked of ICert.GetSertReestr: USER_CONTINGENT the users' certificates of the firm,
	/// the register the other callers ask by the number 2.
	/// </summary>
	public enum CertContType
	{
		USER_CONTINGENT = 2,
	}
}
