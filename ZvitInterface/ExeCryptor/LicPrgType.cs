namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// The kind of program a licence key is for (LicItem.PrgType): the standard (single-seat) version or the network one,
	/// as UpdateLicOnline keeps only the network keys for a network installation. No stored value shows the numbers.
	/// </summary>
	public enum LicPrgType
	{
		Standard,
		Network
	}
}
