namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The document kinds of an operation's linked documents (RDTMPLOPDOCTYPESREF.SDOCCODE) that are no template's kind
	/// but a tax form made for the operation: the tax invoice (<c>SopNotePodp</c>) and its appendix 2, the correction
	/// (<c>SopFormingVal</c>), by the document flow's numbers of the two (10100, 10101), as FormSelectSDocForOp takes the
	/// invoice's form of the month for the one and the appendix's for the other.
	/// </summary>
	public enum SDocGroup
	{
		SopNotePodp = 10100,
		SopFormingVal = 10101
	}
}
