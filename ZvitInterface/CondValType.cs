namespace ZvitInterface
{
	/// <summary>How the value of a PartnerFilterCondition is compared: as text, as a date, or as it stands.</summary>
	public enum CondValType
	{
		String,
		Date,
		Other
	}
}
