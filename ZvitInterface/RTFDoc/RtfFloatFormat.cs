namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// How a template's number field shows its value (the property's "floatfrmt", kept by name): the whole and
	/// fractional parts, the whole part or the fractional part only; a DataFile field stays out of the
	/// designer's operation schema; None, no format set.
	/// </summary>
	public enum RtfFloatFormat
	{
		None,
		Int_Fract,
		Int,
		Fraction,
		DataFile
	}
}
