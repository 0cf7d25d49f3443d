namespace ZvitInterface
{
	/// <summary>
	/// The file format the partners are exported to.
	/// </summary>
	public enum PartnerExpType
	{
		DBF,
		Dbf31,
		XML,
	}
}
