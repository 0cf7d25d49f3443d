namespace ZvitInterface
{
	/// <summary>The kind of correspondence a receiving asks for (the letters of the notary, between tax cabinets, messages).</summary>
	public enum MessageCategory
	{
		Notary,
		BetweenTaxCabinets,
		Mess
	}
}
