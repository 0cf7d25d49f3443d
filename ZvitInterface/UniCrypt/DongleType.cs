namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The kind of a key device.
	/// </summary>
	public enum DongleType
	{
		Admin,
		Aladdin,
		Arbitrary,
		Avtor,
		Drfu,
		JaCart,
		SafeNet,
		Simple,
		Skb,
		USB_TOKEN,
	}
}
