namespace ZvitInterface.RTFDoc
{
	/// <summary>The kinds of a signing rule's conditions, as the signing settings (UCPDocSignSettings) edit them.</summary>
	public enum RTFSSConditionType
	{
		csCustomers,
		csTags,
		csDocTypes,
		csCharCodes,
		csSum
	}
}
