namespace ZvitInterface
{
	/// <summary>A yes-or-no column stored as a number (the certificates' FORSIGN and FORCRYPT: 1 yes, 0 no).</summary>
	public enum No_Yes
	{
		No = 0,
		Yes = 1
	}
}
