namespace ZvitInterface
{
	/// <summary>
	/// Which certificates a register of certificates lists: all the organisation's, or all those of its cash registers (PRRO),
	/// by the numbers of the certificate manager's modes (SelectMode.ForEdrpou, ForEdrpouPRRO) that GetSertReestr takes.
	/// </summary>
	public enum CertReestrTypes
	{
		All = 2,
		All_rro = 5
	}
}
