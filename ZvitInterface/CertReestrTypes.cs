namespace ZvitInterface
{
	/// <summary>
	/// Which certificates a register of certificates lists: all the organisation's, or all those of its cash registers (PRRO);
	/// numbered as the register's selections that ICert.GetSertReestr takes (SelectMode.ForEdrpou, ForEdrpouPRRO).
	/// </summary>
	public enum CertReestrTypes
	{
		All = 2,
		All_rro = 5
	}
}
