namespace ZvitInterface
{
	/// <summary>
	/// The accounting parts of the forms (IReps.GetFormPart): the business messages are part 58, the part the editors
	/// send through the document flow (UCDocEdit, UCDocEdit2: "GetFormPart(...) == 58" gives SubSystems.DocFlow).
	/// </summary>
	public enum AccountingPart
	{
		BUSINESSMESSAGES = 58,
	}
}
