namespace ZvitInterface.ExeCryptor
{
	/// <summary>
	/// The codes of the standard services a licence's prices name (LicItem.PriceItem.Code) that UpdateLicOnline tests: the
	/// prices of a hardware key (two generations of it). No file shows their numbers: they take the next free numbers.
	/// </summary>
	public enum EStandardServices
	{
		Hardware,
		Hardware3
	}
}
