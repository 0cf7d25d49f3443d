namespace ZvitInterface
{
	/// <summary>Which certificates a register of certificates lists: all of them, or all those of the cash registers (PRRO).</summary>
	public enum CertReestrTypes
	{
		All,
		All_rro
	}
}
