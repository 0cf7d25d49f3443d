namespace ZvitInterface.Form
{
	/// <summary>
	/// Codes of the forms that the code names one by one; each value is the form code its name carries.
	/// </summary>
	public enum FormCodeConst
	{
		FORMCODE_6552 = 6552,
		FORMCODE_7341 = 7341,
		FORMCODE_8947 = 8947,
		FORMCODE_9720 = 9720,
		FORMCODE_9884 = 9884,
		FORMCODE_11767 = 11767,
		FORMCODE_13129 = 13129,
		FORMCODE_13153 = 13153,
		FORMCODE_13430 = 13430,
		FORMCODE_13438 = 13438,
		FORMCODE_16159 = 16159,
		FORMCODE_16199 = 16199,
		FORMCODE_19772 = 19772,
		FORMCODE_19781 = 19781,
	}
}
