namespace ZvitInterface
{
	/// <summary>The events of a partner's history that the client writes (IPartner.SavePartnerHistoryEvent): the card's
	/// document-flow ban changed (to unblocked, or blocked by EDRPOU), or set/cleared for a group from the list.</summary>
	public enum PartnerEventKind
	{
		DFDeniedUnbloked,
		DFDeniedEdRPOUUnbloked,
		SetPartnerDfDenied,
		ClearPartnerDfDenied
	}
}
